/*
 * Builds one HTML report page from the E200 runtime data of a UDS_DIWA6_ECUFile. Ten tables are
 * filled cell by cell into HtmlTabField grids, turned into markup with HTMLWriter.Table, joined
 * under their titles and written to Runtime_ID_E200.htm under strPathHTMLReport. Each data cell
 * reads one entry of E200RuntimeData.DataFields by a fixed index and shows "n.a." when that
 * entry's DataIsValid is false. Tables four to ten treat a group of fields as shares of their own
 * total and show each field as a value, a percentage and a bar image. Table three compares three
 * fields with a reference field and marks any mismatch with a red format. The result is a
 * RuntimePageInfo for the written page, or null when a validity check fails or an exception is
 * logged.
 */
#region Using directives
using System;
using System.Text;
using System.IO;

using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
#endregion

namespace VALLAREX.ReportingFramework.Pages.DIWA6_UDS
{
    /// <summary>
    /// ReportPage
    /// </summary>
    public partial class ReportPageRuntime : ReportPage
    {
        //**********************************************************************
        private RuntimePageInfo CreateRuntimeContentE200(UDS_DIWA6_ECUFile dataObject)
        {
            // Writes the page and returns its info only when all three validity flags hold;
            // otherwise, or after a logged exception, returns null.
            try
            {
                // The full path is used only to write the file. The returned RuntimePageInfo.Link
                // carries the bare name "Runtime_ID_E200.htm", so renaming the page means changing
                // both strings together.
                string Link = System.IO.Path.Combine(strPathHTMLReport, "Runtime_ID_E200.htm");
                // Grows by one title-and-table chunk per table at the very end. Nothing is written
                // until every table is complete, so an early exit or an exception leaves no page
                // from this call.
                string strRuntimeHTML_E200 = "";
                // Shared placeholder for any value cell whose field is invalid and for every text
                // cell of a share table whose group is invalid or sums to zero. In those fallback
                // rows it also replaces the description, because the label lookup is not made
                // there.
                string str1 = "n.a.";
                // Goes into the unit column of the duration rows in the first two tables. It is
                // display text only and is never passed to GetTimeString, so editing it does not
                // change how durations are rendered.
                string timeformat = "hh : mm : ss";
                // The checks run from the outside in: file, then RuntimeData, then
                // E200RuntimeData. Any false flag skips all table building and reaches the final
                // null return without writing a page.
                if (dataObject.DataIsValid)
                {
                    // Inspected only after the file-level flag is true, so a file marked invalid
                    // never has its runtime block read here.
                    if (dataObject.RuntimeData.DataIsValid)
                    {
                        // From here on every DataFields index is a fixed literal. The highest one
                        // read is 101, so a shorter DataFields would make a lookup fail inside the
                        // try, and the catch would log it and return null for the whole page.
                        if (dataObject.RuntimeData.E200RuntimeData.DataIsValid)
                        {
                            // ECU/Zeit
                            string strTitle1 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Lable", "???"));
                            // Grid for the first table. Row 0 holds the headings and rows 1 to 5
                            // hold one field each, with the columns number, description, value and
                            // unit. Every cell is written explicitly below, so adding a row means
                            // enlarging the grid and adding both its value lines and its format
                            // lines.
                            HtmlTabField[,] FieldDesc1 = new HtmlTabField[6, 4];
                            
                            // Heading row. "N°" heads the number column and the other three
                            // headings come from rm.GetString with RIO_ keys. The second table
                            // uses the same keys, so the two tables have identical headings.
                            FieldDesc1[0, 0].value = "N°";
                            FieldDesc1[0, 1].value = rm.GetString("RIO_Desc");
                            FieldDesc1[0, 2].value = rm.GetString("RIO_Value");
                            FieldDesc1[0, 3].value = rm.GetString("RIO_Unit");

                            // Row 1 shows DataFields[0] as its plain ToString text, for example 7
                            // becomes "7", with "Nr" as the unit.
                            FieldDesc1[1, 0].value = "1";
                            FieldDesc1[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "version", "???");
                            // Each data row tests only its own field's DataIsValid. One invalid
                            // field turns just that value cell into "n.a." while the other rows
                            // still show data.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[0].DataIsValid)
                                FieldDesc1[1, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[0].Value.ToString();
                            else
                                FieldDesc1[1, 2].value = str1;
                            // The unit is set outside the if/else, so a row whose value is "n.a."
                            // still shows its "Nr" unit.
                            FieldDesc1[1, 3].value = "Nr";

                            // Row 2 passes DataFields[1] through RuntimeHelpers.GetTimeString, and
                            // its unit cell shows the literal pattern text from timeformat.
                            FieldDesc1[2, 0].value = "2";
                            FieldDesc1[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "betriebsZeit", "???");
                            // When this field is invalid, GetTimeString is not called at all and
                            // the cell gets the placeholder.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[1].DataIsValid)
                                FieldDesc1[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[1].Value);
                            else
                                FieldDesc1[2, 2].value = str1;
                            FieldDesc1[2, 3].value = timeformat;

                            // Row 3 renders DataFields[2] the same way as row 2: time text when
                            // valid, "n.a." otherwise, with timeformat as the unit either way.
                            FieldDesc1[3, 0].value = "3";
                            FieldDesc1[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "standzeit", "???");
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[2].DataIsValid)
                                FieldDesc1[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[2].Value);
                            else
                                FieldDesc1[3, 2].value = str1;
                            FieldDesc1[3, 3].value = timeformat;

                            // Row 4 formats DataFields[3] with Converter.sFormat.FormatToThousand.
                            // The same field is read again as plain ToString text for the
                            // reference row of the third table, so the two cells can show one
                            // value in different notations.
                            FieldDesc1[4, 0].value = "4";
                            FieldDesc1[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "schreibZaehlerEE", "???");
                            // FormatToThousand receives the raw field, and its returned text goes
                            // straight into the value cell.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[3].DataIsValid)
                                FieldDesc1[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[3].Value);
                            else
                                FieldDesc1[4, 2].value = str1;
                            FieldDesc1[4, 3].value = "Nr";

                            // Row 5 formats DataFields[4] with FormatToThousand and "Nr" as the
                            // unit, matching row 4.
                            FieldDesc1[5, 0].value = "5";
                            FieldDesc1[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "anzahl_n_GA", "???");
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[4].DataIsValid)
                                FieldDesc1[5, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[4].Value);
                            else
                                FieldDesc1[5, 2].value = str1;
                            FieldDesc1[5, 3].value = "Nr";

                            // Formatting follows the values. Each cell first receives a base
                            // format constant, and its members are changed only after that.
                            // Putting a member change before the constant would let the assignment
                            // overwrite it, so the order within each cell matters.
                            FieldDesc1[0, 0].format = Constant.FormatHLegendBlueBright;
                            // The row-number column is 25 wide. In this method every cell that
                            // gets an explicit width also gets prozent set to false.
                            FieldDesc1[0, 0].format.width = 25;
                            FieldDesc1[0, 0].format.prozent = false;
                            // Column 1 keeps the width and alignment of its base format, because
                            // none of its members are changed.
                            FieldDesc1[0, 1].format = Constant.FormatHLegendBlueBright;
                            FieldDesc1[0, 2].format = Constant.FormatHLegendBlueBright;
                            // The value column is right-aligned and the unit column is
                            // left-aligned and 300 wide, in the header and in every data row of
                            // this table.
                            FieldDesc1[0, 2].format.align = Alignment.Right;
                            FieldDesc1[0, 3].format = Constant.FormatHLegendBlueBright;
                            FieldDesc1[0, 3].format.align = Alignment.Left;
                            FieldDesc1[0, 3].format.width = 300;
                            FieldDesc1[0, 3].format.prozent = false;

                            // Data rows use FormatVLegendeBright for the number column and
                            // FormatValueBright for the other three. Each cell gets the same
                            // width, alignment and prozent changes as the heading above it.
                            FieldDesc1[1, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc1[1, 0].format.width = 25;
                            FieldDesc1[1, 0].format.prozent = false;
                            FieldDesc1[1, 1].format = Constant.FormatValueBright;
                            FieldDesc1[1, 2].format = Constant.FormatValueBright;
                            FieldDesc1[1, 2].format.align = Alignment.Right;
                            FieldDesc1[1, 3].format = Constant.FormatValueBright;
                            FieldDesc1[1, 3].format.align = Alignment.Left;
                            FieldDesc1[1, 3].format.width = 300;
                            FieldDesc1[1, 3].format.prozent = false;

                            // Row 2 copies the row-1 layout. When copying a block for a new row,
                            // all four cell indices must be changed, or a row is left with the
                            // array's default format.
                            FieldDesc1[2, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc1[2, 0].format.width = 25;
                            FieldDesc1[2, 0].format.prozent = false;
                            FieldDesc1[2, 1].format = Constant.FormatValueBright;
                            FieldDesc1[2, 2].format = Constant.FormatValueBright;
                            FieldDesc1[2, 2].format.align = Alignment.Right;
                            FieldDesc1[2, 3].format = Constant.FormatValueBright;
                            FieldDesc1[2, 3].format.align = Alignment.Left;
                            FieldDesc1[2, 3].format.width = 300;
                            FieldDesc1[2, 3].format.prozent = false;

                            // Row 3 formatting is identical to rows 1 and 2, so time and count
                            // rows look the same.
                            FieldDesc1[3, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc1[3, 0].format.width = 25;
                            FieldDesc1[3, 0].format.prozent = false;
                            FieldDesc1[3, 1].format = Constant.FormatValueBright;
                            FieldDesc1[3, 2].format = Constant.FormatValueBright;
                            FieldDesc1[3, 2].format.align = Alignment.Right;
                            FieldDesc1[3, 3].format = Constant.FormatValueBright;
                            FieldDesc1[3, 3].format.align = Alignment.Left;
                            FieldDesc1[3, 3].format.width = 300;
                            FieldDesc1[3, 3].format.prozent = false;

                            // Row 4 formatting. Its value is a FormatToThousand string, and it
                            // gets the same right alignment as the plain numbers.
                            FieldDesc1[4, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc1[4, 0].format.width = 25;
                            FieldDesc1[4, 0].format.prozent = false;
                            FieldDesc1[4, 1].format = Constant.FormatValueBright;
                            FieldDesc1[4, 2].format = Constant.FormatValueBright;
                            FieldDesc1[4, 2].format.align = Alignment.Right;
                            FieldDesc1[4, 3].format = Constant.FormatValueBright;
                            FieldDesc1[4, 3].format.align = Alignment.Left;
                            FieldDesc1[4, 3].format.width = 300;
                            FieldDesc1[4, 3].format.prozent = false;

                            // Last row of the first table. The grid has six rows, so index 5 is
                            // the highest row that may be addressed.
                            FieldDesc1[5, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc1[5, 0].format.width = 25;
                            FieldDesc1[5, 0].format.prozent = false;
                            FieldDesc1[5, 1].format = Constant.FormatValueBright;
                            FieldDesc1[5, 2].format = Constant.FormatValueBright;
                            FieldDesc1[5, 2].format.align = Alignment.Right;
                            FieldDesc1[5, 3].format = Constant.FormatValueBright;
                            FieldDesc1[5, 3].format.align = Alignment.Left;
                            FieldDesc1[5, 3].format.width = 300;
                            FieldDesc1[5, 3].format.prozent = false;

                            // Seiteninformationen - Reset
                            string strTitle2 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Lable", "???"));
                            // Second table: a heading row plus eight rows reading DataFields[45]
                            // to DataFields[52] in order, in the same four-column layout as the
                            // first table.
                            HtmlTabField[,] FieldDesc2 = new HtmlTabField[9, 4];

                            // Same heading keys as the first table, so the two tables line up
                            // column by column.
                            FieldDesc2[0, 0].value = "N°";
                            FieldDesc2[0, 1].value = rm.GetString("RIO_Desc");
                            FieldDesc2[0, 2].value = rm.GetString("RIO_Value");
                            FieldDesc2[0, 3].value = rm.GetString("RIO_Unit");

                            // Row 1 renders DataFields[45] with GetTimeString and uses timeformat
                            // as the unit, like the duration rows of the first table.
                            FieldDesc2[1, 0].value = "1";
                            FieldDesc2[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetBetriebsZeit", "???");
                            // Each row of this table checks only its own field, so the table can
                            // mix real values with "n.a." cells.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[45].DataIsValid)
                                FieldDesc2[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[45].Value);
                            else
                                FieldDesc2[1, 2].value = str1;
                            FieldDesc2[1, 3].value = timeformat;

                            // Row 2 prints DataFields[46] with the "X" format: uppercase
                            // hexadecimal without a prefix, so 46 gives "2E" and 255 gives "FF".
                            // The unit cell says "Hex" so the reader knows the base.
                            FieldDesc2[2, 0].value = "2";
                            FieldDesc2[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetCode", "???");
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[46].DataIsValid)
                                FieldDesc2[2, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[46].Value.ToString("X");
                            else
                                FieldDesc2[2, 2].value = str1;
                            FieldDesc2[2, 3].value = "Hex";

                            // Row 3 renders DataFields[47] in the same hex format, for example
                            // 4096 gives "1000". Without the "Hex" unit that text could be
                            // mistaken for a decimal number.
                            FieldDesc2[3, 0].value = "3";
                            FieldDesc2[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetCodeSR", "???");
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[47].DataIsValid)
                                FieldDesc2[3, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[47].Value.ToString("X");
                            else
                                FieldDesc2[3, 2].value = str1;
                            FieldDesc2[3, 3].value = "Hex";

                            // Row 4 shows DataFields[48] as plain decimal text with "Nr" as the
                            // unit.
                            FieldDesc2[4, 0].value = "4";
                            FieldDesc2[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetGang", "???");
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[48].DataIsValid)
                                FieldDesc2[4, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[48].Value.ToString();
                            else
                                FieldDesc2[4, 2].value = str1;
                            FieldDesc2[4, 3].value = "Nr";

                            // Row 5 shows DataFields[49] as plain decimal text, for example 3
                            // becomes "3".
                            FieldDesc2[5, 0].value = "5";
                            FieldDesc2[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetNaechsterGang", "???");
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[49].DataIsValid)
                                FieldDesc2[5, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[49].Value.ToString();
                            else
                                FieldDesc2[5, 2].value = str1;
                            FieldDesc2[5, 3].value = "Nr";

                            // Row 6 shows DataFields[50] as plain decimal text, unit "Nr".
                            FieldDesc2[6, 0].value = "6";
                            FieldDesc2[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetLastgeber", "???");
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[50].DataIsValid)
                                FieldDesc2[6, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[50].Value.ToString();
                            else
                                FieldDesc2[6, 2].value = str1;
                            FieldDesc2[6, 3].value = "Nr";

                            // Row 7 shows DataFields[51] as plain decimal text, unit "Nr".
                            FieldDesc2[7, 0].value = "7";
                            FieldDesc2[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetRetarderstufe", "???");
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[51].DataIsValid)
                                FieldDesc2[7, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[51].Value.ToString();
                            else
                                FieldDesc2[7, 2].value = str1;
                            FieldDesc2[7, 3].value = "Nr";

                            // Row 8 shows DataFields[52] as plain decimal text. It is the only row
                            // here whose unit is "Hz", and the unit text is fixed rather than
                            // derived from the value.
                            FieldDesc2[8, 0].value = "8";
                            FieldDesc2[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetAbtriebsfrequenz", "???");
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[52].DataIsValid)
                                FieldDesc2[8, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[52].Value.ToString();
                            else
                                FieldDesc2[8, 2].value = str1;
                            FieldDesc2[8, 3].value = "Hz";

                            // The second table is formatted with the same scheme as the first:
                            // heading formats, a 25-wide number column, right-aligned values and
                            // left-aligned 300-wide units.
                            FieldDesc2[0, 0].format = Constant.FormatHLegendBlueBright;
                            FieldDesc2[0, 0].format.width = 25;
                            FieldDesc2[0, 0].format.prozent = false;
                            FieldDesc2[0, 1].format = Constant.FormatHLegendBlueBright;
                            FieldDesc2[0, 2].format = Constant.FormatHLegendBlueBright;
                            FieldDesc2[0, 2].format.align = Alignment.Right;
                            FieldDesc2[0, 3].format = Constant.FormatHLegendBlueBright;
                            FieldDesc2[0, 3].format.align = Alignment.Left;
                            FieldDesc2[0, 3].format.width = 300;
                            FieldDesc2[0, 3].format.prozent = false;

                            // Row 1 formatting. The per-row blocks differ only in the row index,
                            // so a new row in the value section needs a matching block here.
                            FieldDesc2[1, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc2[1, 0].format.width = 25;
                            FieldDesc2[1, 0].format.prozent = false;
                            FieldDesc2[1, 1].format = Constant.FormatValueBright;
                            FieldDesc2[1, 2].format = Constant.FormatValueBright;
                            FieldDesc2[1, 2].format.align = Alignment.Right;
                            FieldDesc2[1, 3].format = Constant.FormatValueBright;
                            FieldDesc2[1, 3].format.align = Alignment.Left;
                            FieldDesc2[1, 3].format.width = 300;
                            FieldDesc2[1, 3].format.prozent = false;

                            // Row 2 holds a hex value. It gets the same right alignment as the
                            // decimal rows, so hex and decimal values share one column edge.
                            FieldDesc2[2, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc2[2, 0].format.width = 25;
                            FieldDesc2[2, 0].format.prozent = false;
                            FieldDesc2[2, 1].format = Constant.FormatValueBright;
                            FieldDesc2[2, 2].format = Constant.FormatValueBright;
                            FieldDesc2[2, 2].format.align = Alignment.Right;
                            FieldDesc2[2, 3].format = Constant.FormatValueBright;
                            FieldDesc2[2, 3].format.align = Alignment.Left;
                            FieldDesc2[2, 3].format.width = 300;
                            FieldDesc2[2, 3].format.prozent = false;

                            // Row 3, the second hex row, formatted exactly like row 2.
                            FieldDesc2[3, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc2[3, 0].format.width = 25;
                            FieldDesc2[3, 0].format.prozent = false;
                            FieldDesc2[3, 1].format = Constant.FormatValueBright;
                            FieldDesc2[3, 2].format = Constant.FormatValueBright;
                            FieldDesc2[3, 2].format.align = Alignment.Right;
                            FieldDesc2[3, 3].format = Constant.FormatValueBright;
                            FieldDesc2[3, 3].format.align = Alignment.Left;
                            FieldDesc2[3, 3].format.width = 300;
                            FieldDesc2[3, 3].format.prozent = false;

                            // Row 4 formatting, the first of the plain decimal rows of this table.
                            FieldDesc2[4, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc2[4, 0].format.width = 25;
                            FieldDesc2[4, 0].format.prozent = false;
                            FieldDesc2[4, 1].format = Constant.FormatValueBright;
                            FieldDesc2[4, 2].format = Constant.FormatValueBright;
                            FieldDesc2[4, 2].format.align = Alignment.Right;
                            FieldDesc2[4, 3].format = Constant.FormatValueBright;
                            FieldDesc2[4, 3].format.align = Alignment.Left;
                            FieldDesc2[4, 3].format.width = 300;
                            FieldDesc2[4, 3].format.prozent = false;

                            // Row 5 formatting, identical to row 4.
                            FieldDesc2[5, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc2[5, 0].format.width = 25;
                            FieldDesc2[5, 0].format.prozent = false;
                            FieldDesc2[5, 1].format = Constant.FormatValueBright;
                            FieldDesc2[5, 2].format = Constant.FormatValueBright;
                            FieldDesc2[5, 2].format.align = Alignment.Right;
                            FieldDesc2[5, 3].format = Constant.FormatValueBright;
                            FieldDesc2[5, 3].format.align = Alignment.Left;
                            FieldDesc2[5, 3].format.width = 300;
                            FieldDesc2[5, 3].format.prozent = false;

                            // Row 6 formatting, identical to rows 4 and 5.
                            FieldDesc2[6, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc2[6, 0].format.width = 25;
                            FieldDesc2[6, 0].format.prozent = false;
                            FieldDesc2[6, 1].format = Constant.FormatValueBright;
                            FieldDesc2[6, 2].format = Constant.FormatValueBright;
                            FieldDesc2[6, 2].format.align = Alignment.Right;
                            FieldDesc2[6, 3].format = Constant.FormatValueBright;
                            FieldDesc2[6, 3].format.align = Alignment.Left;
                            FieldDesc2[6, 3].format.width = 300;
                            FieldDesc2[6, 3].format.prozent = false;

                            // Row 7 formatting, identical to the rows above.
                            FieldDesc2[7, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc2[7, 0].format.width = 25;
                            FieldDesc2[7, 0].format.prozent = false;
                            FieldDesc2[7, 1].format = Constant.FormatValueBright;
                            FieldDesc2[7, 2].format = Constant.FormatValueBright;
                            FieldDesc2[7, 2].format.align = Alignment.Right;
                            FieldDesc2[7, 3].format = Constant.FormatValueBright;
                            FieldDesc2[7, 3].format.align = Alignment.Left;
                            FieldDesc2[7, 3].format.width = 300;
                            FieldDesc2[7, 3].format.prozent = false;

                            // Row 8 formatting. It is the last row of a nine-row grid, so 8 is the
                            // highest row index here.
                            FieldDesc2[8, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc2[8, 0].format.width = 25;
                            FieldDesc2[8, 0].format.prozent = false;
                            FieldDesc2[8, 1].format = Constant.FormatValueBright;
                            FieldDesc2[8, 2].format = Constant.FormatValueBright;
                            FieldDesc2[8, 2].format.align = Alignment.Right;
                            FieldDesc2[8, 3].format = Constant.FormatValueBright;
                            FieldDesc2[8, 3].format.align = Alignment.Left;
                            FieldDesc2[8, 3].format.width = 300;
                            FieldDesc2[8, 3].format.prozent = false;

                            // Identifikation: Untereinheiten - Betriebssystem
                            string strTitle3 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Lable", "???"));
                            // The third table has a different column meaning from the first two:
                            // column 2 holds a status text and column 3 the value. That is why the
                            // heading over column 2 is empty and the value heading sits over
                            // column 3.
                            HtmlTabField[,] FieldDesc3 = new HtmlTabField[5, 4];
                            FieldDesc3[0, 0].value = "N°";
                            FieldDesc3[0, 1].value = rm.GetString("RIO_Desc");
                            // Empty heading above the status column, which has no rm text.
                            FieldDesc3[0, 2].value = "";
                            FieldDesc3[0, 3].value = rm.GetString("RIO_Value");

                            // Row 1 is the reference row. Its status is set to "OK" here, and its
                            // value is the plain ToString text of DataFields[3], the string that
                            // rows 2 to 4 are compared with.
                            FieldDesc3[1, 0].value = "1";
                            FieldDesc3[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B1", "???");
                            FieldDesc3[1, 2].value = "OK";
                            // If DataFields[3] is invalid, the reference text becomes "n.a." and
                            // rows 2 to 4 are compared with that placeholder.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[3].DataIsValid)
                                FieldDesc3[1, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[3].Value.ToString();
                            else
                                FieldDesc3[1, 3].value = str1;

                            // Row 2 reads DataFields[69]. Its value cell is filled before its
                            // status cell, because the status is derived from that text.
                            FieldDesc3[2, 0].value = "2";
                            FieldDesc3[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B2", "???");
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[69].DataIsValid)
                                FieldDesc3[2, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[69].Value.ToString();
                            else
                                FieldDesc3[2, 3].value = str1;
                            // The check compares the text with row 1, so two "n.a." values also
                            // count as OK.
                            if (FieldDesc3[2, 3].value == FieldDesc3[1, 3].value)
                                FieldDesc3[2, 2].value = "OK";
                            else
                                FieldDesc3[2, 2].value = "Not OK";

                            // Row 3 reads DataFields[85] and is compared with the same row-1
                            // reference text, not with row 2.
                            FieldDesc3[3, 0].value = "3";
                            FieldDesc3[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B3", "???");
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[85].DataIsValid)
                                FieldDesc3[3, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[85].Value.ToString();
                            else
                                FieldDesc3[3, 3].value = str1;
                            // For example, if row 1 shows "5" and row 3 shows "6", row 3's status
                            // becomes "Not OK".
                            if (FieldDesc3[3, 3].value == FieldDesc3[1, 3].value)
                                FieldDesc3[3, 2].value = "OK";
                            else
                                FieldDesc3[3, 2].value = "Not OK";

                            // Row 4 reads DataFields[101], the highest index used anywhere in this
                            // method.
                            FieldDesc3[4, 0].value = "4";
                            FieldDesc3[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B4", "???");
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[101].DataIsValid)
                                FieldDesc3[4, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[101].Value.ToString();
                            else
                                FieldDesc3[4, 3].value = str1;
                            // This status string is what the format section tests further down to
                            // decide between the normal and the red format.
                            if (FieldDesc3[4, 3].value == FieldDesc3[1, 3].value)
                                FieldDesc3[4, 2].value = "OK";
                            else
                                FieldDesc3[4, 2].value = "Not OK";


                            // Heading formats of the third table. Columns 2 and 3 are both 300
                            // wide, and unlike the first two tables no column here gets a right
                            // alignment.
                            FieldDesc3[0, 0].format = Constant.FormatHLegendBlueBright;
                            FieldDesc3[0, 0].format.width = 25;
                            FieldDesc3[0, 0].format.prozent = false;
                            FieldDesc3[0, 1].format = Constant.FormatHLegendBlueBright;
                            FieldDesc3[0, 2].format = Constant.FormatHLegendBlueBright;
                            FieldDesc3[0, 2].format.width = 300;
                            FieldDesc3[0, 2].format.prozent = false;
                            FieldDesc3[0, 3].format = Constant.FormatHLegendBlueBright;
                            FieldDesc3[0, 3].format.width = 300;
                            FieldDesc3[0, 3].format.prozent = false;

                            // Row 1: the status cell's red test sees the "OK" set above, so this
                            // row keeps FormatValueBright.
                            FieldDesc3[1, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc3[1, 0].format.width = 25;
                            FieldDesc3[1, 0].format.prozent = false;
                            FieldDesc3[1, 1].format = Constant.FormatValueBright;
                            FieldDesc3[1, 2].format = Constant.FormatValueBright;
                            // The red format replaces the whole base format, so align and width
                            // must be set after it.
                            if (FieldDesc3[1, 2].value != "OK")
                                FieldDesc3[1, 2].format = Constant.FormatHLegendRed;
                            FieldDesc3[1, 2].format.align = Alignment.Center;
                            FieldDesc3[1, 2].format.width = 300;
                            FieldDesc3[1, 2].format.prozent = false;
                            // The value column is 300 wide and keeps its base alignment, matching
                            // its heading.
                            FieldDesc3[1, 3].format = Constant.FormatValueBright;
                            FieldDesc3[1, 3].format.width = 300;
                            FieldDesc3[1, 3].format.prozent = false;

                            // Row 2: for example, reference text "5" against this row's "6" gives
                            // "Not OK", so the status cell switches to FormatHLegendRed, while the
                            // number, label and value cells keep their normal formats.
                            FieldDesc3[2, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc3[2, 0].format.width = 25;
                            FieldDesc3[2, 0].format.prozent = false;
                            FieldDesc3[2, 1].format = Constant.FormatValueBright;
                            FieldDesc3[2, 2].format = Constant.FormatValueBright;
                            // Only the status cell is swapped, so a mismatch is flagged in that
                            // one cell and not across the whole row.
                            if (FieldDesc3[2, 2].value != "OK")
                                FieldDesc3[2, 2].format = Constant.FormatHLegendRed;
                            FieldDesc3[2, 2].format.align = Alignment.Center;
                            FieldDesc3[2, 2].format.width = 300;
                            FieldDesc3[2, 2].format.prozent = false;
                            FieldDesc3[2, 3].format = Constant.FormatValueBright;
                            FieldDesc3[2, 3].format.width = 300;
                            FieldDesc3[2, 3].format.prozent = false;

                            // Row 3 uses the same status test, driven by its comparison with row
                            // 1.
                            FieldDesc3[3, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc3[3, 0].format.width = 25;
                            FieldDesc3[3, 0].format.prozent = false;
                            FieldDesc3[3, 1].format = Constant.FormatValueBright;
                            FieldDesc3[3, 2].format = Constant.FormatValueBright;
                            if (FieldDesc3[3, 2].value != "OK")
                                FieldDesc3[3, 2].format = Constant.FormatHLegendRed;
                            FieldDesc3[3, 2].format.align = Alignment.Center;
                            FieldDesc3[3, 2].format.width = 300;
                            FieldDesc3[3, 2].format.prozent = false;
                            FieldDesc3[3, 3].format = Constant.FormatValueBright;
                            FieldDesc3[3, 3].format.width = 300;
                            FieldDesc3[3, 3].format.prozent = false;

                            // Row 4 uses the same status test. It is the last row of this five-row
                            // grid.
                            FieldDesc3[4, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc3[4, 0].format.width = 25;
                            FieldDesc3[4, 0].format.prozent = false;
                            FieldDesc3[4, 1].format = Constant.FormatValueBright;
                            FieldDesc3[4, 2].format = Constant.FormatValueBright;
                            if (FieldDesc3[4, 2].value != "OK")
                                FieldDesc3[4, 2].format = Constant.FormatHLegendRed;
                            FieldDesc3[4, 2].format.align = Alignment.Center;
                            FieldDesc3[4, 2].format.width = 300;
                            FieldDesc3[4, 2].format.prozent = false;
                            FieldDesc3[4, 3].format = Constant.FormatValueBright;
                            FieldDesc3[4, 3].format.width = 300;
                            FieldDesc3[4, 3].format.prozent = false;

                            // Kennwerte Getriebe
                            string strTitle4 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Lable", "???"));
                            // Grid for the fourth table: a heading row plus thirteen rows, one for
                            // each of DataFields[32] to DataFields[44]. The five columns are
                            // number, label, duration, share and bar.
                            HtmlTabField[,] FieldDesc4 = new HtmlTabField[14, 5];
                            FieldDesc4[0, 0].value = "N°";
                            // Headings for class, dwell time, relative share and bar, taken from
                            // RIO_ keys that differ from those of the first two tables.
                            FieldDesc4[0, 1].value = rm.GetString("RIO_TempClass");
                            FieldDesc4[0, 2].value = rm.GetString("RIO_Dwell");
                            FieldDesc4[0, 3].value = rm.GetString("RIO_Relative");
                            FieldDesc4[0, 4].value = rm.GetString("RIO_Bar");

                            // All thirteen fields must be valid. One invalid field sends the whole
                            // table to the "n.a." branch, because each share is only meaningful
                            // against the complete total.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[32].DataIsValid &&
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
                                // Total of the thirteen raw values in Int64. Each row's share and
                                // bar are divided by it, so the shares of a table add up to about
                                // 100 %.
                                Int64 TMin0_35 = dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value +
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
                                // A zero total would divide by zero below, so every row then shows
                                // "n.a." with a 1 px bar.
                                if (TMin0_35 > 0)
                                {
                                    // Empty unless the non-metric unit setting is active. It is
                                    // appended only to the label keys of this table; the other
                                    // tables use fixed keys.
                                    string Bpostfix = "";
                                    // "_US" selects the non-metric label keys.
                                    if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.Nonmetric)
                                        Bpostfix = "_US";

                                    // Row 1 pairs the label key "zeitOelTempKleiner_50", plus any
                                    // suffix, with DataFields[32].
                                    FieldDesc4[1, 0].value = "1";
                                    FieldDesc4[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_50" + Bpostfix, "???");
                                    // Duration text comes from GetTimeString applied to the raw
                                    // field, the same helper as the duration rows of the first
                                    // table.
                                    FieldDesc4[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value);
                                    // The share uses 100.0 so the division is done in floating
                                    // point: 15 of 60 gives 25.0, which is handed to
                                    // GetIntToProzent for display.
                                    FieldDesc4[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value) / TMin0_35);
                                    // Integer division gives bars of 0–200 px, e.g. 37 of 120
                                    // gives 2*(3700/120)=60 px while the text shows 30.83 %.
                                    FieldDesc4[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 2 reads DataFields[33] and computes the same three cells
                                    // against the shared total.
                                    FieldDesc4[2, 0].value = "2";
                                    FieldDesc4[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_59" + Bpostfix, "???");
                                    FieldDesc4[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value);
                                    FieldDesc4[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value) / TMin0_35);
                                    FieldDesc4[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 3 reads DataFields[34]. For example, if only three of
                                    // the thirteen fields hold 1 and the rest hold 0, the total is
                                    // 3 and each of those rows gets 100/3 = 33, a 66 px bar. The
                                    // bars then add up to 198 px rather than 200.
                                    FieldDesc4[3, 0].value = "3";
                                    FieldDesc4[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_69" + Bpostfix, "???");
                                    FieldDesc4[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value);
                                    FieldDesc4[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value) / TMin0_35);
                                    FieldDesc4[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 4 reads DataFields[35], with the same duration, share
                                    // and bar computations.
                                    FieldDesc4[4, 0].value = "4";
                                    FieldDesc4[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_79" + Bpostfix, "???");
                                    FieldDesc4[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value);
                                    FieldDesc4[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value) / TMin0_35);
                                    FieldDesc4[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 5 reads DataFields[36]. A field of 0 in a positive total
                                    // gives a share of 0.0 and a 0 px bar, narrower than the 1 px
                                    // bar of the fallback rows.
                                    FieldDesc4[5, 0].value = "5";
                                    FieldDesc4[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_89" + Bpostfix, "???");
                                    FieldDesc4[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value);
                                    FieldDesc4[5, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value) / TMin0_35);
                                    FieldDesc4[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 6 reads DataFields[37], with the same computations
                                    // against the shared total.
                                    FieldDesc4[6, 0].value = "6";
                                    FieldDesc4[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_99" + Bpostfix, "???");
                                    FieldDesc4[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value);
                                    FieldDesc4[6, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value) / TMin0_35);
                                    FieldDesc4[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 7 reads DataFields[38]. The label key follows the same
                                    // "zeitOelTempKleiner_" pattern, with a different number.
                                    FieldDesc4[7, 0].value = "7";
                                    FieldDesc4[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_109" + Bpostfix, "???");
                                    FieldDesc4[7, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value);
                                    FieldDesc4[7, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value) / TMin0_35);
                                    FieldDesc4[7, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 8 reads DataFields[39], with the same computations.
                                    FieldDesc4[8, 0].value = "8";
                                    FieldDesc4[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_119" + Bpostfix, "???");
                                    FieldDesc4[8, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value);
                                    FieldDesc4[8, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value) / TMin0_35);
                                    FieldDesc4[8, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 9 reads DataFields[40], with the same computations.
                                    FieldDesc4[9, 0].value = "9";
                                    FieldDesc4[9, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_129" + Bpostfix, "???");
                                    FieldDesc4[9, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value);
                                    FieldDesc4[9, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value) / TMin0_35);
                                    FieldDesc4[9, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 10 reads DataFields[41]. From here on the row number has
                                    // two digits, but it is still a fixed string, not a counter.
                                    FieldDesc4[10, 0].value = "10"; 
                                    FieldDesc4[10, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_139" + Bpostfix, "???");
                                    FieldDesc4[10, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value);
                                    FieldDesc4[10, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value) / TMin0_35);
                                    FieldDesc4[10, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 11 reads DataFields[42], the last row using the
                                    // "zeitOelTempKleiner_" key pattern.
                                    FieldDesc4[11, 0].value = "11";
                                    FieldDesc4[11, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_149" + Bpostfix, "???");
                                    FieldDesc4[11, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value);
                                    FieldDesc4[11, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value) / TMin0_35);
                                    FieldDesc4[11, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value) / TMin0_35)) + "' height='16' alt=''>";
                                    
                                    // Row 12 reads DataFields[43] with the label key
                                    // "zeitOelTempAb150" plus suffix.
                                    FieldDesc4[12, 0].value = "12";
                                    FieldDesc4[12, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempAb150" + Bpostfix, "???");
                                    FieldDesc4[12, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value);
                                    FieldDesc4[12, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value) / TMin0_35);
                                    FieldDesc4[12, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value) / TMin0_35)) + "' height='16' alt=''>"; 
                                    
                                    // Row 13 reads DataFields[44] with the label key
                                    // "zeitOelTempFehler" plus suffix. It is the last field
                                    // included in the total, so all thirteen rows share one
                                    // denominator.
                                    FieldDesc4[13, 0].value = "13";
                                    FieldDesc4[13, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempFehler" + Bpostfix, "???");
                                    FieldDesc4[13, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value);
                                    FieldDesc4[13, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value) / TMin0_35);
                                    FieldDesc4[13, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value) / TMin0_35)) + "' height='16' alt=''>";
                                }
                                else
                                {
                                    // Zero-total branch: each row keeps its number, but label,
                                    // duration and share all become "n.a.", and the label lookup
                                    // is skipped as well.
                                    FieldDesc4[1, 0].value = "1";
                                    FieldDesc4[1, 1].value = str1;
                                    FieldDesc4[1, 2].value = str1;
                                    FieldDesc4[1, 3].value = str1;
                                    // The bar width is the literal 1, so the image still appears
                                    // as a thin mark instead of being left out.
                                    FieldDesc4[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc4[2, 0].value = "2";
                                    FieldDesc4[2, 1].value = str1;
                                    FieldDesc4[2, 2].value = str1;
                                    FieldDesc4[2, 3].value = str1;
                                    FieldDesc4[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc4[3, 0].value = "3";
                                    FieldDesc4[3, 1].value = str1;
                                    FieldDesc4[3, 2].value = str1;
                                    FieldDesc4[3, 3].value = str1;
                                    FieldDesc4[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc4[4, 0].value = "4";
                                    FieldDesc4[4, 1].value = str1;
                                    FieldDesc4[4, 2].value = str1;
                                    FieldDesc4[4, 3].value = str1;
                                    FieldDesc4[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc4[5, 0].value = "5";
                                    FieldDesc4[5, 1].value = str1;
                                    FieldDesc4[5, 2].value = str1;
                                    FieldDesc4[5, 3].value = str1;
                                    FieldDesc4[5, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc4[6, 0].value = "6";
                                    FieldDesc4[6, 1].value = str1;
                                    FieldDesc4[6, 2].value = str1;
                                    FieldDesc4[6, 3].value = str1;
                                    FieldDesc4[6, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc4[7, 0].value = "7";
                                    FieldDesc4[7, 1].value = str1;
                                    FieldDesc4[7, 2].value = str1;
                                    FieldDesc4[7, 3].value = str1;
                                    FieldDesc4[7, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc4[8, 0].value = "8";
                                    FieldDesc4[8, 1].value = str1;
                                    FieldDesc4[8, 2].value = str1;
                                    FieldDesc4[8, 3].value = str1;
                                    FieldDesc4[8, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc4[9, 0].value = "9";
                                    FieldDesc4[9, 1].value = str1;
                                    FieldDesc4[9, 2].value = str1;
                                    FieldDesc4[9, 3].value = str1;
                                    FieldDesc4[9, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc4[10, 0].value = "10";
                                    FieldDesc4[10, 1].value = str1;
                                    FieldDesc4[10, 2].value = str1;
                                    FieldDesc4[10, 3].value = str1;
                                    FieldDesc4[10, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc4[11, 0].value = "11";
                                    FieldDesc4[11, 1].value = str1;
                                    FieldDesc4[11, 2].value = str1;
                                    FieldDesc4[11, 3].value = str1;
                                    FieldDesc4[11, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc4[12, 0].value = "12";
                                    FieldDesc4[12, 1].value = str1;
                                    FieldDesc4[12, 2].value = str1;
                                    FieldDesc4[12, 3].value = str1;
                                    FieldDesc4[12, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc4[13, 0].value = "13";
                                    FieldDesc4[13, 1].value = str1;
                                    FieldDesc4[13, 2].value = str1;
                                    FieldDesc4[13, 3].value = str1;
                                }
                            }
                            else
                            {
                                // The invalid-field branch mirrors the zero-total branch, so the
                                // reader sees the same "n.a." table whether a field is missing or
                                // all counters are zero.
                                FieldDesc4[1, 0].value = "1";
                                FieldDesc4[1, 1].value = str1;
                                FieldDesc4[1, 2].value = str1;
                                FieldDesc4[1, 3].value = str1;
                                // Same 1 px bar as in the zero-total branch.
                                FieldDesc4[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc4[2, 0].value = "2";
                                FieldDesc4[2, 1].value = str1;
                                FieldDesc4[2, 2].value = str1;
                                FieldDesc4[2, 3].value = str1;
                                FieldDesc4[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc4[3, 0].value = "3";
                                FieldDesc4[3, 1].value = str1;
                                FieldDesc4[3, 2].value = str1;
                                FieldDesc4[3, 3].value = str1;
                                FieldDesc4[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc4[4, 0].value = "4";
                                FieldDesc4[4, 1].value = str1;
                                FieldDesc4[4, 2].value = str1;
                                FieldDesc4[4, 3].value = str1;
                                FieldDesc4[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc4[5, 0].value = "5";
                                FieldDesc4[5, 1].value = str1;
                                FieldDesc4[5, 2].value = str1;
                                FieldDesc4[5, 3].value = str1;
                                FieldDesc4[5, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc4[6, 0].value = "6";
                                FieldDesc4[6, 1].value = str1;
                                FieldDesc4[6, 2].value = str1;
                                FieldDesc4[6, 3].value = str1;
                                FieldDesc4[6, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc4[7, 0].value = "7";
                                FieldDesc4[7, 1].value = str1;
                                FieldDesc4[7, 2].value = str1;
                                FieldDesc4[7, 3].value = str1;
                                FieldDesc4[7, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc4[8, 0].value = "8";
                                FieldDesc4[8, 1].value = str1;
                                FieldDesc4[8, 2].value = str1;
                                FieldDesc4[8, 3].value = str1;
                                FieldDesc4[8, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc4[9, 0].value = "9";
                                FieldDesc4[9, 1].value = str1;
                                FieldDesc4[9, 2].value = str1;
                                FieldDesc4[9, 3].value = str1;
                                FieldDesc4[9, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc4[10, 0].value = "10";
                                FieldDesc4[10, 1].value = str1;
                                FieldDesc4[10, 2].value = str1;
                                FieldDesc4[10, 3].value = str1;
                                FieldDesc4[10, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc4[11, 0].value = "11";
                                FieldDesc4[11, 1].value = str1;
                                FieldDesc4[11, 2].value = str1;
                                FieldDesc4[11, 3].value = str1;
                                FieldDesc4[11, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc4[12, 0].value = "12";
                                FieldDesc4[12, 1].value = str1;
                                FieldDesc4[12, 2].value = str1;
                                FieldDesc4[12, 3].value = str1;
                                FieldDesc4[12, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc4[13, 0].value = "13";
                                FieldDesc4[13, 1].value = str1;
                                FieldDesc4[13, 2].value = str1;
                                FieldDesc4[13, 3].value = str1;
                                FieldDesc4[13, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                            }

                            // Heading formats of the fourth table. Duration and share columns are
                            // right-aligned and 300 wide; the bar column is 300 wide and keeps the
                            // base alignment.
                            FieldDesc4[0, 0].format = Constant.FormatHLegendBlueBright;
                            FieldDesc4[0, 0].format.width = 25;
                            FieldDesc4[0, 0].format.prozent = false;
                            FieldDesc4[0, 1].format = Constant.FormatHLegendBlueBright;
                            FieldDesc4[0, 2].format = Constant.FormatHLegendBlueBright;
                            FieldDesc4[0, 2].format.width = 300;
                            FieldDesc4[0, 2].format.prozent = false;
                            FieldDesc4[0, 2].format.align = Alignment.Right;
                            FieldDesc4[0, 3].format = Constant.FormatHLegendBlueBright;
                            FieldDesc4[0, 3].format.width = 300;
                            FieldDesc4[0, 3].format.prozent = false;
                            FieldDesc4[0, 3].format.align = Alignment.Right;
                            FieldDesc4[0, 4].format = Constant.FormatHLegendBlueBright;
                            FieldDesc4[0, 4].format.width = 300;
                            FieldDesc4[0, 4].format.prozent = false;

                            // Data rows copy the heading changes column by column: the number
                            // column gets the row-legend format and 25 width, the others
                            // FormatValueBright.
                            FieldDesc4[1, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[1, 0].format.width = 25;
                            FieldDesc4[1, 0].format.prozent = false;
                            FieldDesc4[1, 1].format = Constant.FormatValueBright;
                            // The duration cell is right-aligned, so durations of different
                            // lengths line up at the right edge.
                            FieldDesc4[1, 2].format = Constant.FormatValueBright;
                            FieldDesc4[1, 2].format.width = 300;
                            FieldDesc4[1, 2].format.prozent = false;
                            FieldDesc4[1, 2].format.align = Alignment.Right;
                            // The share cell is right-aligned like the duration cell, so the
                            // percentages line up.
                            FieldDesc4[1, 3].format = Constant.FormatValueBright;
                            FieldDesc4[1, 3].format.width = 300;
                            FieldDesc4[1, 3].format.prozent = false;
                            FieldDesc4[1, 3].format.align = Alignment.Right;
                            // The bar cell gets a width but no alignment change, so its image sits
                            // where the base format places content.
                            FieldDesc4[1, 4].format = Constant.FormatValueBright;
                            FieldDesc4[1, 4].format.width = 300;
                            FieldDesc4[1, 4].format.prozent = false;

                            // Row 2 formatting, identical to row 1; the row blocks differ only in
                            // the row index.
                            FieldDesc4[2, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[2, 0].format.width = 25;
                            FieldDesc4[2, 0].format.prozent = false;
                            FieldDesc4[2, 1].format = Constant.FormatValueBright;
                            FieldDesc4[2, 2].format = Constant.FormatValueBright;
                            FieldDesc4[2, 2].format.width = 300;
                            FieldDesc4[2, 2].format.prozent = false;
                            FieldDesc4[2, 2].format.align = Alignment.Right;
                            FieldDesc4[2, 3].format = Constant.FormatValueBright;
                            FieldDesc4[2, 3].format.width = 300;
                            FieldDesc4[2, 3].format.prozent = false;
                            FieldDesc4[2, 3].format.align = Alignment.Right;
                            FieldDesc4[2, 4].format = Constant.FormatValueBright;
                            FieldDesc4[2, 4].format.width = 300;
                            FieldDesc4[2, 4].format.prozent = false;

                            // Row 3 formatting, identical to the rows above.
                            FieldDesc4[3, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[3, 0].format.width = 25;
                            FieldDesc4[3, 0].format.prozent = false;
                            FieldDesc4[3, 1].format = Constant.FormatValueBright;
                            FieldDesc4[3, 2].format = Constant.FormatValueBright;
                            FieldDesc4[3, 2].format.width = 300;
                            FieldDesc4[3, 2].format.prozent = false;
                            FieldDesc4[3, 2].format.align = Alignment.Right;
                            FieldDesc4[3, 3].format = Constant.FormatValueBright;
                            FieldDesc4[3, 3].format.width = 300;
                            FieldDesc4[3, 3].format.prozent = false;
                            FieldDesc4[3, 3].format.align = Alignment.Right;
                            FieldDesc4[3, 4].format = Constant.FormatValueBright;
                            FieldDesc4[3, 4].format.width = 300;
                            FieldDesc4[3, 4].format.prozent = false;

                            // Row 4 formatting, identical to the rows above.
                            FieldDesc4[4, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[4, 0].format.width = 25;
                            FieldDesc4[4, 0].format.prozent = false;
                            FieldDesc4[4, 1].format = Constant.FormatValueBright;
                            FieldDesc4[4, 2].format = Constant.FormatValueBright;
                            FieldDesc4[4, 2].format.width = 300;
                            FieldDesc4[4, 2].format.prozent = false;
                            FieldDesc4[4, 2].format.align = Alignment.Right;
                            FieldDesc4[4, 3].format = Constant.FormatValueBright;
                            FieldDesc4[4, 3].format.width = 300;
                            FieldDesc4[4, 3].format.prozent = false;
                            FieldDesc4[4, 3].format.align = Alignment.Right;
                            FieldDesc4[4, 4].format = Constant.FormatValueBright;
                            FieldDesc4[4, 4].format.width = 300;
                            FieldDesc4[4, 4].format.prozent = false;

                            // Row 5 formatting, identical to the rows above.
                            FieldDesc4[5, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[5, 0].format.width = 25;
                            FieldDesc4[5, 0].format.prozent = false;
                            FieldDesc4[5, 1].format = Constant.FormatValueBright;
                            FieldDesc4[5, 2].format = Constant.FormatValueBright;
                            FieldDesc4[5, 2].format.width = 300;
                            FieldDesc4[5, 2].format.prozent = false;
                            FieldDesc4[5, 2].format.align = Alignment.Right;
                            FieldDesc4[5, 3].format = Constant.FormatValueBright;
                            FieldDesc4[5, 3].format.width = 300;
                            FieldDesc4[5, 3].format.prozent = false;
                            FieldDesc4[5, 3].format.align = Alignment.Right;
                            FieldDesc4[5, 4].format = Constant.FormatValueBright;
                            FieldDesc4[5, 4].format.width = 300;
                            FieldDesc4[5, 4].format.prozent = false;

                            // Row 6 formatting, identical to the rows above.
                            FieldDesc4[6, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[6, 0].format.width = 25;
                            FieldDesc4[6, 0].format.prozent = false;
                            FieldDesc4[6, 1].format = Constant.FormatValueBright;
                            FieldDesc4[6, 2].format = Constant.FormatValueBright;
                            FieldDesc4[6, 2].format.width = 300;
                            FieldDesc4[6, 2].format.prozent = false;
                            FieldDesc4[6, 2].format.align = Alignment.Right;
                            FieldDesc4[6, 3].format = Constant.FormatValueBright;
                            FieldDesc4[6, 3].format.width = 300;
                            FieldDesc4[6, 3].format.prozent = false;
                            FieldDesc4[6, 3].format.align = Alignment.Right;
                            FieldDesc4[6, 4].format = Constant.FormatValueBright;
                            FieldDesc4[6, 4].format.width = 300;
                            FieldDesc4[6, 4].format.prozent = false;

                            // Row 7 formatting, identical to the rows above.
                            FieldDesc4[7, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[7, 0].format.width = 25;
                            FieldDesc4[7, 0].format.prozent = false;
                            FieldDesc4[7, 1].format = Constant.FormatValueBright;
                            FieldDesc4[7, 2].format = Constant.FormatValueBright;
                            FieldDesc4[7, 2].format.width = 300;
                            FieldDesc4[7, 2].format.prozent = false;
                            FieldDesc4[7, 2].format.align = Alignment.Right;
                            FieldDesc4[7, 3].format = Constant.FormatValueBright;
                            FieldDesc4[7, 3].format.width = 300;
                            FieldDesc4[7, 3].format.prozent = false;
                            FieldDesc4[7, 3].format.align = Alignment.Right;
                            FieldDesc4[7, 4].format = Constant.FormatValueBright;
                            FieldDesc4[7, 4].format.width = 300;
                            FieldDesc4[7, 4].format.prozent = false;

                            // Row 8 formatting, identical to the rows above.
                            FieldDesc4[8, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[8, 0].format.width = 25;
                            FieldDesc4[8, 0].format.prozent = false;
                            FieldDesc4[8, 1].format = Constant.FormatValueBright;
                            FieldDesc4[8, 2].format = Constant.FormatValueBright;
                            FieldDesc4[8, 2].format.width = 300;
                            FieldDesc4[8, 2].format.prozent = false;
                            FieldDesc4[8, 2].format.align = Alignment.Right;
                            FieldDesc4[8, 3].format = Constant.FormatValueBright;
                            FieldDesc4[8, 3].format.width = 300;
                            FieldDesc4[8, 3].format.prozent = false;
                            FieldDesc4[8, 3].format.align = Alignment.Right;
                            FieldDesc4[8, 4].format = Constant.FormatValueBright;
                            FieldDesc4[8, 4].format.width = 300;
                            FieldDesc4[8, 4].format.prozent = false;

                            // Row 9 formatting, identical to the rows above.
                            FieldDesc4[9, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[9, 0].format.width = 25;
                            FieldDesc4[9, 0].format.prozent = false;
                            FieldDesc4[9, 1].format = Constant.FormatValueBright;
                            FieldDesc4[9, 2].format = Constant.FormatValueBright;
                            FieldDesc4[9, 2].format.width = 300;
                            FieldDesc4[9, 2].format.prozent = false;
                            FieldDesc4[9, 2].format.align = Alignment.Right;
                            FieldDesc4[9, 3].format = Constant.FormatValueBright;
                            FieldDesc4[9, 3].format.width = 300;
                            FieldDesc4[9, 3].format.prozent = false;
                            FieldDesc4[9, 3].format.align = Alignment.Right;
                            FieldDesc4[9, 4].format = Constant.FormatValueBright;
                            FieldDesc4[9, 4].format.width = 300;
                            FieldDesc4[9, 4].format.prozent = false;

                            // Row 10 formatting, identical to the rows above.
                            FieldDesc4[10, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[10, 0].format.width = 25;
                            FieldDesc4[10, 0].format.prozent = false;
                            FieldDesc4[10, 1].format = Constant.FormatValueBright;
                            FieldDesc4[10, 2].format = Constant.FormatValueBright;
                            FieldDesc4[10, 2].format.width = 300;
                            FieldDesc4[10, 2].format.prozent = false;
                            FieldDesc4[10, 2].format.align = Alignment.Right;
                            FieldDesc4[10, 3].format = Constant.FormatValueBright;
                            FieldDesc4[10, 3].format.width = 300;
                            FieldDesc4[10, 3].format.prozent = false;
                            FieldDesc4[10, 3].format.align = Alignment.Right;
                            FieldDesc4[10, 4].format = Constant.FormatValueBright;
                            FieldDesc4[10, 4].format.width = 300;
                            FieldDesc4[10, 4].format.prozent = false;

                            // Row 11 formatting, identical to the rows above.
                            FieldDesc4[11, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[11, 0].format.width = 25;
                            FieldDesc4[11, 0].format.prozent = false;
                            FieldDesc4[11, 1].format = Constant.FormatValueBright;
                            FieldDesc4[11, 2].format = Constant.FormatValueBright;
                            FieldDesc4[11, 2].format.width = 300;
                            FieldDesc4[11, 2].format.prozent = false;
                            FieldDesc4[11, 2].format.align = Alignment.Right;
                            FieldDesc4[11, 3].format = Constant.FormatValueBright;
                            FieldDesc4[11, 3].format.width = 300;
                            FieldDesc4[11, 3].format.prozent = false;
                            FieldDesc4[11, 3].format.align = Alignment.Right;
                            FieldDesc4[11, 4].format = Constant.FormatValueBright;
                            FieldDesc4[11, 4].format.width = 300;
                            FieldDesc4[11, 4].format.prozent = false;

                            // Row 12 formatting, identical to the rows above.
                            FieldDesc4[12, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[12, 0].format.width = 25;
                            FieldDesc4[12, 0].format.prozent = false;
                            FieldDesc4[12, 1].format = Constant.FormatValueBright;
                            FieldDesc4[12, 2].format = Constant.FormatValueBright;
                            FieldDesc4[12, 2].format.width = 300;
                            FieldDesc4[12, 2].format.prozent = false;
                            FieldDesc4[12, 2].format.align = Alignment.Right;
                            FieldDesc4[12, 3].format = Constant.FormatValueBright;
                            FieldDesc4[12, 3].format.width = 300;
                            FieldDesc4[12, 3].format.prozent = false;
                            FieldDesc4[12, 3].format.align = Alignment.Right;
                            FieldDesc4[12, 4].format = Constant.FormatValueBright;
                            FieldDesc4[12, 4].format.width = 300;
                            FieldDesc4[12, 4].format.prozent = false;

                            // Row 13 formatting, the last row of the fourteen-row grid.
                            FieldDesc4[13, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc4[13, 0].format.width = 25;
                            FieldDesc4[13, 0].format.prozent = false;
                            FieldDesc4[13, 1].format = Constant.FormatValueBright;
                            FieldDesc4[13, 2].format = Constant.FormatValueBright;
                            FieldDesc4[13, 2].format.width = 300;
                            FieldDesc4[13, 2].format.prozent = false;
                            FieldDesc4[13, 2].format.align = Alignment.Right;
                            FieldDesc4[13, 3].format = Constant.FormatValueBright;
                            FieldDesc4[13, 3].format.width = 300;
                            FieldDesc4[13, 3].format.prozent = false;
                            FieldDesc4[13, 3].format.align = Alignment.Right;
                            FieldDesc4[13, 4].format = Constant.FormatValueBright;
                            FieldDesc4[13, 4].format.width = 300;
                            FieldDesc4[13, 4].format.prozent = false;

                            // The fifth table's title comes from the ID35 label node, passed
                            // through GetCommentString like the other titles.
                            string strTitle5 = GetCommentString( xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Lable", "???"));
                            // Grid for the fifth table: a heading row plus nine rows for
                            // DataFields[17] to DataFields[25], with the same five columns as the
                            // fourth table.
                            HtmlTabField[,] FieldDesc5 = new HtmlTabField[10, 5];
                            FieldDesc5[0, 0].value = "N°";
                            // Only the first heading differs from the fourth table
                            // (RIO_Lastgeber); dwell, share and bar use the same keys.
                            FieldDesc5[0, 1].value = rm.GetString("RIO_Lastgeber");
                            FieldDesc5[0, 2].value = rm.GetString("RIO_Dwell");
                            FieldDesc5[0, 3].value = rm.GetString("RIO_Relative");
                            FieldDesc5[0, 4].value = rm.GetString("RIO_Bar");


                            // All nine fields must be valid; otherwise every row falls back to
                            // "n.a." with a 1 px bar.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[17].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[18].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[19].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[20].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[21].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[22].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[23].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[24].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[25].DataIsValid)
                            {
                                // This TMin0_35 is a new local in its own block, the total of
                                // DataFields[17] to DataFields[25]. It is unrelated to the fourth
                                // table's total of the same name.
                                Int64 TMin0_35 = dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value;
                                
                                // For example, if field 17 holds 10 and the nine fields sum to 40,
                                // row 1 gets a share of 25.0 and a bar of 2*(1000/40) = 50 px.
                                if (TMin0_35 > 0)
                                {
                                    // Row 1 pairs the key "zeitLgStufe0" with DataFields[17].
                                    FieldDesc5[1, 0].value = "1";
                                    FieldDesc5[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe0", "???");
                                    // The duration uses GetTimeString, as in the fourth table.
                                    FieldDesc5[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value);
                                    FieldDesc5[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value) / TMin0_35);
                                    FieldDesc5[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 2 pairs "zeitLgStufe1" with DataFields[18]; the key's
                                    // last digit runs one below the row number.
                                    FieldDesc5[2, 0].value = "2";
                                    FieldDesc5[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe1", "???");
                                    FieldDesc5[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value);
                                    FieldDesc5[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value) / TMin0_35);
                                    FieldDesc5[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 3 pairs "zeitLgStufe2" with DataFields[19].
                                    FieldDesc5[3, 0].value = "3";
                                    FieldDesc5[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe2", "???");
                                    FieldDesc5[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value);
                                    FieldDesc5[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value) / TMin0_35);
                                    FieldDesc5[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 4 pairs "zeitLgStufe3" with DataFields[20].
                                    FieldDesc5[4, 0].value = "4";
                                    FieldDesc5[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe3", "???");
                                    FieldDesc5[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value);
                                    FieldDesc5[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value) / TMin0_35);
                                    FieldDesc5[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 5 pairs "zeitLgStufe4" with DataFields[21].
                                    FieldDesc5[5, 0].value = "5";
                                    FieldDesc5[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe4", "???");
                                    FieldDesc5[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value);
                                    FieldDesc5[5, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value) / TMin0_35);
                                    FieldDesc5[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 6 pairs "zeitLgStufe5" with DataFields[22].
                                    FieldDesc5[6, 0].value = "6";
                                    FieldDesc5[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe5", "???");
                                    FieldDesc5[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value);
                                    FieldDesc5[6, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value) / TMin0_35);
                                    FieldDesc5[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 7 pairs "zeitLgStufe6" with DataFields[23].
                                    FieldDesc5[7, 0].value = "7";
                                    FieldDesc5[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe6", "???");
                                    FieldDesc5[7, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value);
                                    FieldDesc5[7, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value) / TMin0_35);
                                    FieldDesc5[7, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 8 pairs "zeitLgStufe7" with DataFields[24].
                                    FieldDesc5[8, 0].value = "8";
                                    FieldDesc5[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe7", "???");
                                    FieldDesc5[8, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value);
                                    FieldDesc5[8, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value) / TMin0_35);
                                    FieldDesc5[8, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 9 pairs "zeitLgFehler" with DataFields[25], the last
                                    // field included in this table's total.
                                    FieldDesc5[9, 0].value = "9";
                                    FieldDesc5[9, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgFehler", "???");
                                    FieldDesc5[9, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value);
                                    FieldDesc5[9, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value) / TMin0_35);
                                    FieldDesc5[9, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value) / TMin0_35)) + "' height='16' alt=''>";
                                }
                                else
                                {
                                    // Zero-total branch for the fifth table: numbers kept, label,
                                    // duration and share set to "n.a.", and a 1 px bar.
                                    FieldDesc5[1, 0].value = "1";
                                    FieldDesc5[1, 1].value = str1;
                                    FieldDesc5[1, 2].value = str1;
                                    FieldDesc5[1, 3].value = str1;
                                    FieldDesc5[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc5[2, 0].value = "2";
                                    FieldDesc5[2, 1].value = str1;
                                    FieldDesc5[2, 2].value = str1;
                                    FieldDesc5[2, 3].value = str1;
                                    FieldDesc5[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc5[3, 0].value = "3";
                                    FieldDesc5[3, 1].value = str1;
                                    FieldDesc5[3, 2].value = str1;
                                    FieldDesc5[3, 3].value = str1;
                                    FieldDesc5[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc5[4, 0].value = "4";
                                    FieldDesc5[4, 1].value = str1;
                                    FieldDesc5[4, 2].value = str1;
                                    FieldDesc5[4, 3].value = str1;
                                    FieldDesc5[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc5[5, 0].value = "5";
                                    FieldDesc5[5, 1].value = str1;
                                    FieldDesc5[5, 2].value = str1;
                                    FieldDesc5[5, 3].value = str1;
                                    FieldDesc5[5, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc5[6, 0].value = "6";
                                    FieldDesc5[6, 1].value = str1;
                                    FieldDesc5[6, 2].value = str1;
                                    FieldDesc5[6, 3].value = str1;
                                    FieldDesc5[6, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc5[7, 0].value = "7";
                                    FieldDesc5[7, 1].value = str1;
                                    FieldDesc5[7, 2].value = str1;
                                    FieldDesc5[7, 3].value = str1;
                                    FieldDesc5[7, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc5[8, 0].value = "8";
                                    FieldDesc5[8, 1].value = str1;
                                    FieldDesc5[8, 2].value = str1;
                                    FieldDesc5[8, 3].value = str1;
                                    FieldDesc5[8, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc5[9, 0].value = "9";
                                    FieldDesc5[9, 1].value = str1;
                                    FieldDesc5[9, 2].value = str1;
                                    FieldDesc5[9, 3].value = str1;
                                    FieldDesc5[9, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                                }
                            }
                            else
                            {
                                // The invalid-field branch gives the same rows as the zero-total
                                // branch, so the two cases look identical on the page.
                                FieldDesc5[1, 0].value = "1";
                                FieldDesc5[1, 1].value = str1;
                                FieldDesc5[1, 2].value = str1;
                                FieldDesc5[1, 3].value = str1;
                                FieldDesc5[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc5[2, 0].value = "2";
                                FieldDesc5[2, 1].value = str1;
                                FieldDesc5[2, 2].value = str1;
                                FieldDesc5[2, 3].value = str1;
                                FieldDesc5[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc5[3, 0].value = "3";
                                FieldDesc5[3, 1].value = str1;
                                FieldDesc5[3, 2].value = str1;
                                FieldDesc5[3, 3].value = str1;
                                FieldDesc5[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc5[4, 0].value = "4";
                                FieldDesc5[4, 1].value = str1;
                                FieldDesc5[4, 2].value = str1;
                                FieldDesc5[4, 3].value = str1;
                                FieldDesc5[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc5[5, 0].value = "5";
                                FieldDesc5[5, 1].value = str1;
                                FieldDesc5[5, 2].value = str1;
                                FieldDesc5[5, 3].value = str1;
                                FieldDesc5[5, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc5[6, 0].value = "6";
                                FieldDesc5[6, 1].value = str1;
                                FieldDesc5[6, 2].value = str1;
                                FieldDesc5[6, 3].value = str1;
                                FieldDesc5[6, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc5[7, 0].value = "7";
                                FieldDesc5[7, 1].value = str1;
                                FieldDesc5[7, 2].value = str1;
                                FieldDesc5[7, 3].value = str1;
                                FieldDesc5[7, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc5[8, 0].value = "8";
                                FieldDesc5[8, 1].value = str1;
                                FieldDesc5[8, 2].value = str1;
                                FieldDesc5[8, 3].value = str1;
                                FieldDesc5[8, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc5[9, 0].value = "9";
                                FieldDesc5[9, 1].value = str1;
                                FieldDesc5[9, 2].value = str1;
                                FieldDesc5[9, 3].value = str1;
                                FieldDesc5[9, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                            }

                            // Fifth-table formatting uses the same layout as the fourth:
                            // right-aligned duration and share, 300-wide bar column, 25-wide
                            // number column.
                            FieldDesc5[0, 0].format = Constant.FormatHLegendBlueBright;
                            FieldDesc5[0, 0].format.width = 25;
                            FieldDesc5[0, 0].format.prozent = false;
                            FieldDesc5[0, 1].format = Constant.FormatHLegendBlueBright;
                            FieldDesc5[0, 2].format = Constant.FormatHLegendBlueBright;
                            FieldDesc5[0, 2].format.width = 300;
                            FieldDesc5[0, 2].format.prozent = false;
                            FieldDesc5[0, 2].format.align = Alignment.Right;
                            FieldDesc5[0, 3].format = Constant.FormatHLegendBlueBright;
                            FieldDesc5[0, 3].format.width = 300;
                            FieldDesc5[0, 3].format.prozent = false;
                            FieldDesc5[0, 3].format.align = Alignment.Right;
                            FieldDesc5[0, 4].format = Constant.FormatHLegendBlueBright;
                            FieldDesc5[0, 4].format.width = 300;
                            FieldDesc5[0, 4].format.prozent = false;

                            // Row 1 formatting; every row block here changes only the row index.
                            FieldDesc5[1, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc5[1, 0].format.width = 25;
                            FieldDesc5[1, 0].format.prozent = false;
                            FieldDesc5[1, 1].format = Constant.FormatValueBright;
                            FieldDesc5[1, 2].format = Constant.FormatValueBright;
                            FieldDesc5[1, 2].format.width = 300;
                            FieldDesc5[1, 2].format.prozent = false;
                            FieldDesc5[1, 2].format.align = Alignment.Right;
                            FieldDesc5[1, 3].format = Constant.FormatValueBright;
                            FieldDesc5[1, 3].format.width = 300;
                            FieldDesc5[1, 3].format.prozent = false;
                            FieldDesc5[1, 3].format.align = Alignment.Right;
                            FieldDesc5[1, 4].format = Constant.FormatValueBright;
                            FieldDesc5[1, 4].format.width = 300;
                            FieldDesc5[1, 4].format.prozent = false;

                            // Row 2 formatting, identical to row 1.
                            FieldDesc5[2, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc5[2, 0].format.width = 25;
                            FieldDesc5[2, 0].format.prozent = false;
                            FieldDesc5[2, 1].format = Constant.FormatValueBright;
                            FieldDesc5[2, 2].format = Constant.FormatValueBright;
                            FieldDesc5[2, 2].format.width = 300;
                            FieldDesc5[2, 2].format.prozent = false;
                            FieldDesc5[2, 2].format.align = Alignment.Right;
                            FieldDesc5[2, 3].format = Constant.FormatValueBright;
                            FieldDesc5[2, 3].format.width = 300;
                            FieldDesc5[2, 3].format.prozent = false;
                            FieldDesc5[2, 3].format.align = Alignment.Right;
                            FieldDesc5[2, 4].format = Constant.FormatValueBright;
                            FieldDesc5[2, 4].format.width = 300;
                            FieldDesc5[2, 4].format.prozent = false;

                            // Row 3 formatting, identical to the rows above.
                            FieldDesc5[3, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc5[3, 0].format.width = 25;
                            FieldDesc5[3, 0].format.prozent = false;
                            FieldDesc5[3, 1].format = Constant.FormatValueBright;
                            FieldDesc5[3, 2].format = Constant.FormatValueBright;
                            FieldDesc5[3, 2].format.width = 300;
                            FieldDesc5[3, 2].format.prozent = false;
                            FieldDesc5[3, 2].format.align = Alignment.Right;
                            FieldDesc5[3, 3].format = Constant.FormatValueBright;
                            FieldDesc5[3, 3].format.width = 300;
                            FieldDesc5[3, 3].format.prozent = false;
                            FieldDesc5[3, 3].format.align = Alignment.Right;
                            FieldDesc5[3, 4].format = Constant.FormatValueBright;
                            FieldDesc5[3, 4].format.width = 300;
                            FieldDesc5[3, 4].format.prozent = false;

                            // Row 4 formatting, identical to the rows above.
                            FieldDesc5[4, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc5[4, 0].format.width = 25;
                            FieldDesc5[4, 0].format.prozent = false;
                            FieldDesc5[4, 1].format = Constant.FormatValueBright;
                            FieldDesc5[4, 2].format = Constant.FormatValueBright;
                            FieldDesc5[4, 2].format.width = 300;
                            FieldDesc5[4, 2].format.prozent = false;
                            FieldDesc5[4, 2].format.align = Alignment.Right;
                            FieldDesc5[4, 3].format = Constant.FormatValueBright;
                            FieldDesc5[4, 3].format.width = 300;
                            FieldDesc5[4, 3].format.prozent = false;
                            FieldDesc5[4, 3].format.align = Alignment.Right;
                            FieldDesc5[4, 4].format = Constant.FormatValueBright;
                            FieldDesc5[4, 4].format.width = 300;
                            FieldDesc5[4, 4].format.prozent = false;

                            // Row 5 formatting, identical to the rows above.
                            FieldDesc5[5, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc5[5, 0].format.width = 25;
                            FieldDesc5[5, 0].format.prozent = false;
                            FieldDesc5[5, 1].format = Constant.FormatValueBright;
                            FieldDesc5[5, 2].format = Constant.FormatValueBright;
                            FieldDesc5[5, 2].format.width = 300;
                            FieldDesc5[5, 2].format.prozent = false;
                            FieldDesc5[5, 2].format.align = Alignment.Right;
                            FieldDesc5[5, 3].format = Constant.FormatValueBright;
                            FieldDesc5[5, 3].format.width = 300;
                            FieldDesc5[5, 3].format.prozent = false;
                            FieldDesc5[5, 3].format.align = Alignment.Right;
                            FieldDesc5[5, 4].format = Constant.FormatValueBright;
                            FieldDesc5[5, 4].format.width = 300;
                            FieldDesc5[5, 4].format.prozent = false;

                            // Row 6 formatting, identical to the rows above.
                            FieldDesc5[6, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc5[6, 0].format.width = 25;
                            FieldDesc5[6, 0].format.prozent = false;
                            FieldDesc5[6, 1].format = Constant.FormatValueBright;
                            FieldDesc5[6, 2].format = Constant.FormatValueBright;
                            FieldDesc5[6, 2].format.width = 300;
                            FieldDesc5[6, 2].format.prozent = false;
                            FieldDesc5[6, 2].format.align = Alignment.Right;
                            FieldDesc5[6, 3].format = Constant.FormatValueBright;
                            FieldDesc5[6, 3].format.width = 300;
                            FieldDesc5[6, 3].format.prozent = false;
                            FieldDesc5[6, 3].format.align = Alignment.Right;
                            FieldDesc5[6, 4].format = Constant.FormatValueBright;
                            FieldDesc5[6, 4].format.width = 300;
                            FieldDesc5[6, 4].format.prozent = false;

                            // Row 7 formatting, identical to the rows above.
                            FieldDesc5[7, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc5[7, 0].format.width = 25;
                            FieldDesc5[7, 0].format.prozent = false;
                            FieldDesc5[7, 1].format = Constant.FormatValueBright;
                            FieldDesc5[7, 2].format = Constant.FormatValueBright;
                            FieldDesc5[7, 2].format.width = 300;
                            FieldDesc5[7, 2].format.prozent = false;
                            FieldDesc5[7, 2].format.align = Alignment.Right;
                            FieldDesc5[7, 3].format = Constant.FormatValueBright;
                            FieldDesc5[7, 3].format.width = 300;
                            FieldDesc5[7, 3].format.prozent = false;
                            FieldDesc5[7, 3].format.align = Alignment.Right;
                            FieldDesc5[7, 4].format = Constant.FormatValueBright;
                            FieldDesc5[7, 4].format.width = 300;
                            FieldDesc5[7, 4].format.prozent = false;

                            // Row 8 formatting, identical to the rows above.
                            FieldDesc5[8, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc5[8, 0].format.width = 25;
                            FieldDesc5[8, 0].format.prozent = false;
                            FieldDesc5[8, 1].format = Constant.FormatValueBright;
                            FieldDesc5[8, 2].format = Constant.FormatValueBright;
                            FieldDesc5[8, 2].format.width = 300;
                            FieldDesc5[8, 2].format.prozent = false;
                            FieldDesc5[8, 2].format.align = Alignment.Right;
                            FieldDesc5[8, 3].format = Constant.FormatValueBright;
                            FieldDesc5[8, 3].format.width = 300;
                            FieldDesc5[8, 3].format.prozent = false;
                            FieldDesc5[8, 3].format.align = Alignment.Right;
                            FieldDesc5[8, 4].format = Constant.FormatValueBright;
                            FieldDesc5[8, 4].format.width = 300;
                            FieldDesc5[8, 4].format.prozent = false;

                            // Row 9 formatting, the last row of the ten-row grid.
                            FieldDesc5[9, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc5[9, 0].format.width = 25;
                            FieldDesc5[9, 0].format.prozent = false;
                            FieldDesc5[9, 1].format = Constant.FormatValueBright;
                            FieldDesc5[9, 2].format = Constant.FormatValueBright;
                            FieldDesc5[9, 2].format.width = 300;
                            FieldDesc5[9, 2].format.prozent = false;
                            FieldDesc5[9, 2].format.align = Alignment.Right;
                            FieldDesc5[9, 3].format = Constant.FormatValueBright;
                            FieldDesc5[9, 3].format.width = 300;
                            FieldDesc5[9, 3].format.prozent = false;
                            FieldDesc5[9, 3].format.align = Alignment.Right;
                            FieldDesc5[9, 4].format = Constant.FormatValueBright;
                            FieldDesc5[9, 4].format.width = 300;
                            FieldDesc5[9, 4].format.prozent = false;

                            // # GangStellung
                            string strTitle6 = GetCommentString( xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Lable", "???"));
                            // Grid for the sixth table: a heading row plus six rows for
                            // DataFields[26] to DataFields[31], with the share-table columns.
                            HtmlTabField[,] FieldDesc6 = new HtmlTabField[7, 5];
                            FieldDesc6[0, 0].value = "N°";
                            // The first heading uses RIO_GearRange; the other three match the
                            // previous share tables.
                            FieldDesc6[0, 1].value = rm.GetString("RIO_GearRange");
                            FieldDesc6[0, 2].value = rm.GetString("RIO_Dwell");
                            FieldDesc6[0, 3].value = rm.GetString("RIO_Relative");
                            FieldDesc6[0, 4].value = rm.GetString("RIO_Bar");

                            // All six fields must be valid before any share is computed.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[26].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[27].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[28].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[29].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[30].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[31].DataIsValid)
                            {
                                // A separate total for DataFields[26] to DataFields[31], used as
                                // the denominator of every row below.
                                Int64 TMin0_35 = dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value;
                                // For example, if only DataFields[26] is non-zero, row 1 gets
                                // 100.0 and a 200 px bar, and the other five rows get 0.0 and 0 px
                                // bars.
                                if (TMin0_35 > 0)
                                {
                                    // Row 1 pairs "zeitNeutral" with DataFields[26].
                                    FieldDesc6[1, 0].value = "1";
                                    FieldDesc6[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitNeutral", "???");
                                    FieldDesc6[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value);
                                    FieldDesc6[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value) / TMin0_35);
                                    FieldDesc6[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 2 pairs "zeitRueckwaerts" with DataFields[27].
                                    FieldDesc6[2, 0].value = "2";
                                    FieldDesc6[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitRueckwaerts", "???");
                                    FieldDesc6[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value);
                                    FieldDesc6[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value) / TMin0_35);
                                    FieldDesc6[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 3 pairs "zeitSperrtaste1" with DataFields[28].
                                    FieldDesc6[3, 0].value = "3";
                                    FieldDesc6[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste1", "???");
                                    FieldDesc6[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value);
                                    FieldDesc6[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value) / TMin0_35);
                                    FieldDesc6[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 4 pairs "zeitSperrtaste2" with DataFields[29].
                                    FieldDesc6[4, 0].value = "4";
                                    FieldDesc6[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste2", "???");
                                    FieldDesc6[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value);
                                    FieldDesc6[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value) / TMin0_35);
                                    FieldDesc6[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 5 pairs "zeitSperrtaste3" with DataFields[30].
                                    FieldDesc6[5, 0].value = "5";
                                    FieldDesc6[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste3", "???");
                                    FieldDesc6[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value);
                                    FieldDesc6[5, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value) / TMin0_35);
                                    FieldDesc6[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 6 pairs "zeitDTaste" with DataFields[31], the last field
                                    // in the total.
                                    FieldDesc6[6, 0].value = "6";
                                    FieldDesc6[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitDTaste", "???");
                                    FieldDesc6[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value);
                                    FieldDesc6[6, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value) / TMin0_35);
                                    FieldDesc6[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value) / TMin0_35)) + "' height='16' alt=''>";
                                }
                                else
                                {
                                    // Zero-total branch for the sixth table: "n.a." text cells and
                                    // a 1 px bar in each row.
                                    FieldDesc6[1, 0].value = "1";
                                    FieldDesc6[1, 1].value = str1;
                                    FieldDesc6[1, 2].value = str1;
                                    FieldDesc6[1, 3].value = str1;
                                    FieldDesc6[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc6[2, 0].value = "2";
                                    FieldDesc6[2, 1].value = str1;
                                    FieldDesc6[2, 2].value = str1;
                                    FieldDesc6[2, 3].value = str1;
                                    FieldDesc6[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc6[3, 0].value = "3";
                                    FieldDesc6[3, 1].value = str1;
                                    FieldDesc6[3, 2].value = str1;
                                    FieldDesc6[3, 3].value = str1;
                                    FieldDesc6[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc6[4, 0].value = "4";
                                    FieldDesc6[4, 1].value = str1;
                                    FieldDesc6[4, 2].value = str1;
                                    FieldDesc6[4, 3].value = str1;
                                    FieldDesc6[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc6[5, 0].value = "5";
                                    FieldDesc6[5, 1].value = str1;
                                    FieldDesc6[5, 2].value = str1;
                                    FieldDesc6[5, 3].value = str1;
                                    FieldDesc6[5, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc6[6, 0].value = "6";
                                    FieldDesc6[6, 1].value = str1;
                                    FieldDesc6[6, 2].value = str1;
                                    FieldDesc6[6, 3].value = str1;
                                    FieldDesc6[6, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                                }
                            }
                            else
                            {
                                // The invalid-field branch repeats the zero-total rows exactly.
                                FieldDesc6[1, 0].value = "1";
                                FieldDesc6[1, 1].value = str1;
                                FieldDesc6[1, 2].value = str1;
                                FieldDesc6[1, 3].value = str1;
                                FieldDesc6[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc6[2, 0].value = "2";
                                FieldDesc6[2, 1].value = str1;
                                FieldDesc6[2, 2].value = str1;
                                FieldDesc6[2, 3].value = str1;
                                FieldDesc6[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc6[3, 0].value = "3";
                                FieldDesc6[3, 1].value = str1;
                                FieldDesc6[3, 2].value = str1;
                                FieldDesc6[3, 3].value = str1;
                                FieldDesc6[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc6[4, 0].value = "4";
                                FieldDesc6[4, 1].value = str1;
                                FieldDesc6[4, 2].value = str1;
                                FieldDesc6[4, 3].value = str1;
                                FieldDesc6[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc6[5, 0].value = "5";
                                FieldDesc6[5, 1].value = str1;
                                FieldDesc6[5, 2].value = str1;
                                FieldDesc6[5, 3].value = str1;
                                FieldDesc6[5, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc6[6, 0].value = "6";
                                FieldDesc6[6, 1].value = str1;
                                FieldDesc6[6, 2].value = str1;
                                FieldDesc6[6, 3].value = str1;
                                FieldDesc6[6, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                            }


                            // Sixth-table formatting, the same cell pattern as the other share
                            // tables.
                            FieldDesc6[0, 0].format = Constant.FormatHLegendBlueBright;
                            FieldDesc6[0, 0].format.width = 25;
                            FieldDesc6[0, 0].format.prozent = false;
                            FieldDesc6[0, 1].format = Constant.FormatHLegendBlueBright;
                            FieldDesc6[0, 2].format = Constant.FormatHLegendBlueBright;
                            FieldDesc6[0, 2].format.width = 300;
                            FieldDesc6[0, 2].format.prozent = false;
                            FieldDesc6[0, 2].format.align = Alignment.Right;
                            FieldDesc6[0, 3].format = Constant.FormatHLegendBlueBright;
                            FieldDesc6[0, 3].format.width = 300;
                            FieldDesc6[0, 3].format.prozent = false;
                            FieldDesc6[0, 3].format.align = Alignment.Right;
                            FieldDesc6[0, 4].format = Constant.FormatHLegendBlueBright;
                            FieldDesc6[0, 4].format.width = 300;
                            FieldDesc6[0, 4].format.prozent = false;

                            // Row 1 formatting; duration and share right-aligned, bar column 300
                            // wide.
                            FieldDesc6[1, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc6[1, 0].format.width = 25;
                            FieldDesc6[1, 0].format.prozent = false;
                            FieldDesc6[1, 1].format = Constant.FormatValueBright;
                            FieldDesc6[1, 2].format = Constant.FormatValueBright;
                            FieldDesc6[1, 2].format.width = 300;
                            FieldDesc6[1, 2].format.prozent = false;
                            FieldDesc6[1, 2].format.align = Alignment.Right;
                            FieldDesc6[1, 3].format = Constant.FormatValueBright;
                            FieldDesc6[1, 3].format.width = 300;
                            FieldDesc6[1, 3].format.prozent = false;
                            FieldDesc6[1, 3].format.align = Alignment.Right;
                            FieldDesc6[1, 4].format = Constant.FormatValueBright;
                            FieldDesc6[1, 4].format.width = 300;
                            FieldDesc6[1, 4].format.prozent = false;

                            // Row 2 formatting, identical to row 1.
                            FieldDesc6[2, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc6[2, 0].format.width = 25;
                            FieldDesc6[2, 0].format.prozent = false;
                            FieldDesc6[2, 1].format = Constant.FormatValueBright;
                            FieldDesc6[2, 2].format = Constant.FormatValueBright;
                            FieldDesc6[2, 2].format.width = 300;
                            FieldDesc6[2, 2].format.prozent = false;
                            FieldDesc6[2, 2].format.align = Alignment.Right;
                            FieldDesc6[2, 3].format = Constant.FormatValueBright;
                            FieldDesc6[2, 3].format.width = 300;
                            FieldDesc6[2, 3].format.prozent = false;
                            FieldDesc6[2, 3].format.align = Alignment.Right;
                            FieldDesc6[2, 4].format = Constant.FormatValueBright;
                            FieldDesc6[2, 4].format.width = 300;
                            FieldDesc6[2, 4].format.prozent = false;

                            // Row 3 formatting, identical to the rows above.
                            FieldDesc6[3, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc6[3, 0].format.width = 25;
                            FieldDesc6[3, 0].format.prozent = false;
                            FieldDesc6[3, 1].format = Constant.FormatValueBright;
                            FieldDesc6[3, 2].format = Constant.FormatValueBright;
                            FieldDesc6[3, 2].format.width = 300;
                            FieldDesc6[3, 2].format.prozent = false;
                            FieldDesc6[3, 2].format.align = Alignment.Right;
                            FieldDesc6[3, 3].format = Constant.FormatValueBright;
                            FieldDesc6[3, 3].format.width = 300;
                            FieldDesc6[3, 3].format.prozent = false;
                            FieldDesc6[3, 3].format.align = Alignment.Right;
                            FieldDesc6[3, 4].format = Constant.FormatValueBright;
                            FieldDesc6[3, 4].format.width = 300;
                            FieldDesc6[3, 4].format.prozent = false;

                            // Row 4 formatting, identical to the rows above.
                            FieldDesc6[4, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc6[4, 0].format.width = 25;
                            FieldDesc6[4, 0].format.prozent = false;
                            FieldDesc6[4, 1].format = Constant.FormatValueBright;
                            FieldDesc6[4, 2].format = Constant.FormatValueBright;
                            FieldDesc6[4, 2].format.width = 300;
                            FieldDesc6[4, 2].format.prozent = false;
                            FieldDesc6[4, 2].format.align = Alignment.Right;
                            FieldDesc6[4, 3].format = Constant.FormatValueBright;
                            FieldDesc6[4, 3].format.width = 300;
                            FieldDesc6[4, 3].format.prozent = false;
                            FieldDesc6[4, 3].format.align = Alignment.Right;
                            FieldDesc6[4, 4].format = Constant.FormatValueBright;
                            FieldDesc6[4, 4].format.width = 300;
                            FieldDesc6[4, 4].format.prozent = false;

                            // Row 5 formatting, identical to the rows above.
                            FieldDesc6[5, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc6[5, 0].format.width = 25;
                            FieldDesc6[5, 0].format.prozent = false;
                            FieldDesc6[5, 1].format = Constant.FormatValueBright;
                            FieldDesc6[5, 2].format = Constant.FormatValueBright;
                            FieldDesc6[5, 2].format.width = 300;
                            FieldDesc6[5, 2].format.prozent = false;
                            FieldDesc6[5, 2].format.align = Alignment.Right;
                            FieldDesc6[5, 3].format = Constant.FormatValueBright;
                            FieldDesc6[5, 3].format.width = 300;
                            FieldDesc6[5, 3].format.prozent = false;
                            FieldDesc6[5, 3].format.align = Alignment.Right;
                            FieldDesc6[5, 4].format = Constant.FormatValueBright;
                            FieldDesc6[5, 4].format.width = 300;
                            FieldDesc6[5, 4].format.prozent = false;

                            // Row 6 formatting, the last row of the seven-row grid.
                            FieldDesc6[6, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc6[6, 0].format.width = 25;
                            FieldDesc6[6, 0].format.prozent = false;
                            FieldDesc6[6, 1].format = Constant.FormatValueBright;
                            FieldDesc6[6, 2].format = Constant.FormatValueBright;
                            FieldDesc6[6, 2].format.width = 300;
                            FieldDesc6[6, 2].format.prozent = false;
                            FieldDesc6[6, 2].format.align = Alignment.Right;
                            FieldDesc6[6, 3].format = Constant.FormatValueBright;
                            FieldDesc6[6, 3].format.width = 300;
                            FieldDesc6[6, 3].format.prozent = false;
                            FieldDesc6[6, 3].format.align = Alignment.Right;
                            FieldDesc6[6, 4].format = Constant.FormatValueBright;
                            FieldDesc6[6, 4].format.width = 300;
                            FieldDesc6[6, 4].format.prozent = false;

                            // # Fahrstufe
                            string strTitle7 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Lable", "???"));
                            // Grid for the seventh table: a heading row plus six rows for
                            // DataFields[5] to DataFields[10], with the title from the ID33 label
                            // node.
                            HtmlTabField[,] FieldDesc7 = new HtmlTabField[7, 5];
                            FieldDesc7[0, 0].value = "N°";
                            // The first heading uses RIO_DriveClass; the rest match the other
                            // share tables.
                            FieldDesc7[0, 1].value = rm.GetString("RIO_DriveClass");
                            FieldDesc7[0, 2].value = rm.GetString("RIO_Dwell");
                            FieldDesc7[0, 3].value = rm.GetString("RIO_Relative");
                            FieldDesc7[0, 4].value = rm.GetString("RIO_Bar");

                            // The six fields must all be valid; otherwise the fallback rows are
                            // shown.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[5].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[6].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[7].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[8].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[9].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[10].DataIsValid)
                            {
                                // The total of DataFields[5] to DataFields[10] forms this table's
                                // own denominator.
                                Int64 TMin0_35 = dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value;
                                // For example, a field of 2 in a total of 7 gives a share of
                                // 28.571… and a bar of 2*(200/7) = 2*28 = 56 px.
                                if (TMin0_35 > 0)
                                {
                                    // Row 1 pairs "zeitEKAbschaltung" with DataFields[5].
                                    FieldDesc7[1, 0].value = "1";
                                    FieldDesc7[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitEKAbschaltung", "???");
                                    FieldDesc7[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value);
                                    FieldDesc7[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value) / TMin0_35);
                                    FieldDesc7[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 2 pairs "zeitErsterGang" with DataFields[6].
                                    FieldDesc7[2, 0].value = "2";
                                    FieldDesc7[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitErsterGang", "???");
                                    FieldDesc7[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value);
                                    FieldDesc7[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value) / TMin0_35);
                                    FieldDesc7[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 3 pairs "zeitZweiterGang" with DataFields[7].
                                    FieldDesc7[3, 0].value = "3";
                                    FieldDesc7[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitZweiterGang", "???");
                                    FieldDesc7[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value);
                                    FieldDesc7[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value) / TMin0_35);
                                    FieldDesc7[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 4 pairs "zeitDritterGang" with DataFields[8].
                                    FieldDesc7[4, 0].value = "4";
                                    FieldDesc7[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitDritterGang", "???");
                                    FieldDesc7[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value);
                                    FieldDesc7[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value) / TMin0_35);
                                    FieldDesc7[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 5 pairs "zeitVierterGang" with DataFields[9].
                                    FieldDesc7[5, 0].value = "5";
                                    FieldDesc7[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitVierterGang", "???");
                                    FieldDesc7[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value);
                                    FieldDesc7[5, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value) / TMin0_35);
                                    FieldDesc7[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 6 pairs "zeitRWGang" with DataFields[10], the last field
                                    // in the total.
                                    FieldDesc7[6, 0].value = "6";
                                    FieldDesc7[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitRWGang", "???");
                                    FieldDesc7[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value);
                                    FieldDesc7[6, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value) / TMin0_35);
                                    FieldDesc7[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value) / TMin0_35)) + "' height='16' alt=''>";
                                }
                                else
                                {
                                    // Zero-total branch for the seventh table: "n.a." text cells
                                    // and a 1 px bar in each row.
                                    FieldDesc7[1, 0].value = "1";
                                    FieldDesc7[1, 1].value = str1;
                                    FieldDesc7[1, 2].value = str1;
                                    FieldDesc7[1, 3].value = str1;
                                    FieldDesc7[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc7[2, 0].value = "2";
                                    FieldDesc7[2, 1].value = str1;
                                    FieldDesc7[2, 2].value = str1;
                                    FieldDesc7[2, 3].value = str1;
                                    FieldDesc7[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc7[3, 0].value = "3";
                                    FieldDesc7[3, 1].value = str1;
                                    FieldDesc7[3, 2].value = str1;
                                    FieldDesc7[3, 3].value = str1;
                                    FieldDesc7[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc7[4, 0].value = "4";
                                    FieldDesc7[4, 1].value = str1;
                                    FieldDesc7[4, 2].value = str1;
                                    FieldDesc7[4, 3].value = str1;
                                    FieldDesc7[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc7[5, 0].value = "5";
                                    FieldDesc7[5, 1].value = str1;
                                    FieldDesc7[5, 2].value = str1;
                                    FieldDesc7[5, 3].value = str1;
                                    FieldDesc7[5, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc7[6, 0].value = "6";
                                    FieldDesc7[6, 1].value = str1;
                                    FieldDesc7[6, 2].value = str1;
                                    FieldDesc7[6, 3].value = str1;
                                    FieldDesc7[6, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                                }
                            }
                            else
                            {
                                // The invalid-field branch, identical in output to the zero-total
                                // branch.
                                FieldDesc7[1, 0].value = "1";
                                FieldDesc7[1, 1].value = str1;
                                FieldDesc7[1, 2].value = str1;
                                FieldDesc7[1, 3].value = str1;
                                FieldDesc7[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc7[2, 0].value = "2";
                                FieldDesc7[2, 1].value = str1;
                                FieldDesc7[2, 2].value = str1;
                                FieldDesc7[2, 3].value = str1;
                                FieldDesc7[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc7[3, 0].value = "3";
                                FieldDesc7[3, 1].value = str1;
                                FieldDesc7[3, 2].value = str1;
                                FieldDesc7[3, 3].value = str1;
                                FieldDesc7[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc7[4, 0].value = "4";
                                FieldDesc7[4, 1].value = str1;
                                FieldDesc7[4, 2].value = str1;
                                FieldDesc7[4, 3].value = str1;
                                FieldDesc7[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc7[5, 0].value = "5";
                                FieldDesc7[5, 1].value = str1;
                                FieldDesc7[5, 2].value = str1;
                                FieldDesc7[5, 3].value = str1;
                                FieldDesc7[5, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc7[6, 0].value = "6";
                                FieldDesc7[6, 1].value = str1;
                                FieldDesc7[6, 2].value = str1;
                                FieldDesc7[6, 3].value = str1;
                                FieldDesc7[6, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                            }


                            // Seventh-table formatting, the same share-table pattern.
                            FieldDesc7[0, 0].format = Constant.FormatHLegendBlueBright;
                            FieldDesc7[0, 0].format.width = 25;
                            FieldDesc7[0, 0].format.prozent = false;
                            FieldDesc7[0, 1].format = Constant.FormatHLegendBlueBright;
                            FieldDesc7[0, 2].format = Constant.FormatHLegendBlueBright;
                            FieldDesc7[0, 2].format.width = 300;
                            FieldDesc7[0, 2].format.prozent = false;
                            FieldDesc7[0, 2].format.align = Alignment.Right;
                            FieldDesc7[0, 3].format = Constant.FormatHLegendBlueBright;
                            FieldDesc7[0, 3].format.width = 300;
                            FieldDesc7[0, 3].format.prozent = false;
                            FieldDesc7[0, 3].format.align = Alignment.Right;
                            FieldDesc7[0, 4].format = Constant.FormatHLegendBlueBright;
                            FieldDesc7[0, 4].format.width = 300;
                            FieldDesc7[0, 4].format.prozent = false;

                            // Row 1 formatting; every row block below repeats it with a new row
                            // index.
                            FieldDesc7[1, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc7[1, 0].format.width = 25;
                            FieldDesc7[1, 0].format.prozent = false;
                            FieldDesc7[1, 1].format = Constant.FormatValueBright;
                            FieldDesc7[1, 2].format = Constant.FormatValueBright;
                            FieldDesc7[1, 2].format.width = 300;
                            FieldDesc7[1, 2].format.prozent = false;
                            FieldDesc7[1, 2].format.align = Alignment.Right;
                            FieldDesc7[1, 3].format = Constant.FormatValueBright;
                            FieldDesc7[1, 3].format.width = 300;
                            FieldDesc7[1, 3].format.prozent = false;
                            FieldDesc7[1, 3].format.align = Alignment.Right;
                            FieldDesc7[1, 4].format = Constant.FormatValueBright;
                            FieldDesc7[1, 4].format.width = 300;
                            FieldDesc7[1, 4].format.prozent = false;

                            // Row 2 formatting, identical to row 1.
                            FieldDesc7[2, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc7[2, 0].format.width = 25;
                            FieldDesc7[2, 0].format.prozent = false;
                            FieldDesc7[2, 1].format = Constant.FormatValueBright;
                            FieldDesc7[2, 2].format = Constant.FormatValueBright;
                            FieldDesc7[2, 2].format.width = 300;
                            FieldDesc7[2, 2].format.prozent = false;
                            FieldDesc7[2, 2].format.align = Alignment.Right;
                            FieldDesc7[2, 3].format = Constant.FormatValueBright;
                            FieldDesc7[2, 3].format.width = 300;
                            FieldDesc7[2, 3].format.prozent = false;
                            FieldDesc7[2, 3].format.align = Alignment.Right;
                            FieldDesc7[2, 4].format = Constant.FormatValueBright;
                            FieldDesc7[2, 4].format.width = 300;
                            FieldDesc7[2, 4].format.prozent = false;

                            // Row 3 formatting, identical to the rows above.
                            FieldDesc7[3, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc7[3, 0].format.width = 25;
                            FieldDesc7[3, 0].format.prozent = false;
                            FieldDesc7[3, 1].format = Constant.FormatValueBright;
                            FieldDesc7[3, 2].format = Constant.FormatValueBright;
                            FieldDesc7[3, 2].format.width = 300;
                            FieldDesc7[3, 2].format.prozent = false;
                            FieldDesc7[3, 2].format.align = Alignment.Right;
                            FieldDesc7[3, 3].format = Constant.FormatValueBright;
                            FieldDesc7[3, 3].format.width = 300;
                            FieldDesc7[3, 3].format.prozent = false;
                            FieldDesc7[3, 3].format.align = Alignment.Right;
                            FieldDesc7[3, 4].format = Constant.FormatValueBright;
                            FieldDesc7[3, 4].format.width = 300;
                            FieldDesc7[3, 4].format.prozent = false;

                            // Row 4 formatting, identical to the rows above.
                            FieldDesc7[4, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc7[4, 0].format.width = 25;
                            FieldDesc7[4, 0].format.prozent = false;
                            FieldDesc7[4, 1].format = Constant.FormatValueBright;
                            FieldDesc7[4, 2].format = Constant.FormatValueBright;
                            FieldDesc7[4, 2].format.width = 300;
                            FieldDesc7[4, 2].format.prozent = false;
                            FieldDesc7[4, 2].format.align = Alignment.Right;
                            FieldDesc7[4, 3].format = Constant.FormatValueBright;
                            FieldDesc7[4, 3].format.width = 300;
                            FieldDesc7[4, 3].format.prozent = false;
                            FieldDesc7[4, 3].format.align = Alignment.Right;
                            FieldDesc7[4, 4].format = Constant.FormatValueBright;
                            FieldDesc7[4, 4].format.width = 300;
                            FieldDesc7[4, 4].format.prozent = false;

                            // Row 5 formatting, identical to the rows above.
                            FieldDesc7[5, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc7[5, 0].format.width = 25;
                            FieldDesc7[5, 0].format.prozent = false;
                            FieldDesc7[5, 1].format = Constant.FormatValueBright;
                            FieldDesc7[5, 2].format = Constant.FormatValueBright;
                            FieldDesc7[5, 2].format.width = 300;
                            FieldDesc7[5, 2].format.prozent = false;
                            FieldDesc7[5, 2].format.align = Alignment.Right;
                            FieldDesc7[5, 3].format = Constant.FormatValueBright;
                            FieldDesc7[5, 3].format.width = 300;
                            FieldDesc7[5, 3].format.prozent = false;
                            FieldDesc7[5, 3].format.align = Alignment.Right;
                            FieldDesc7[5, 4].format = Constant.FormatValueBright;
                            FieldDesc7[5, 4].format.width = 300;
                            FieldDesc7[5, 4].format.prozent = false;

                            // Row 6 formatting, the last row of this grid.
                            FieldDesc7[6, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc7[6, 0].format.width = 25;
                            FieldDesc7[6, 0].format.prozent = false;
                            FieldDesc7[6, 1].format = Constant.FormatValueBright;
                            FieldDesc7[6, 2].format = Constant.FormatValueBright;
                            FieldDesc7[6, 2].format.width = 300;
                            FieldDesc7[6, 2].format.prozent = false;
                            FieldDesc7[6, 2].format.align = Alignment.Right;
                            FieldDesc7[6, 3].format = Constant.FormatValueBright;
                            FieldDesc7[6, 3].format.width = 300;
                            FieldDesc7[6, 3].format.prozent = false;
                            FieldDesc7[6, 3].format.align = Alignment.Right;
                            FieldDesc7[6, 4].format = Constant.FormatValueBright;
                            FieldDesc7[6, 4].format.width = 300;
                            FieldDesc7[6, 4].format.prozent = false;

                            // # Schaltungen
                            string strTitle8 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Lable", "???"));
                            // Grid for the eighth table: a heading row plus four rows for
                            // DataFields[13] to DataFields[16]. These are counts, so the value
                            // column uses FormatToThousand instead of GetTimeString.
                            HtmlTabField[,] FieldDesc8 = new HtmlTabField[5, 5];
                            FieldDesc8[0, 0].value = "N°";
                            FieldDesc8[0, 1].value = rm.GetString("RIO_Shifts");
                            // RIO_Value replaces RIO_Dwell in the heading, because this column
                            // holds counts rather than durations.
                            FieldDesc8[0, 2].value = rm.GetString("RIO_Value");
                            FieldDesc8[0, 3].value = rm.GetString("RIO_Relative");
                            FieldDesc8[0, 4].value = rm.GetString("RIO_Bar");

                            // All four counts must be valid before any share is computed.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[13].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[14].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[15].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[16].DataIsValid)
                            {
                                // Total of the four counts. With 500, 300, 150 and 50 the total is
                                // 1000, and the bars become 100, 60, 30 and 10 px, which add up to
                                // exactly 200.
                                Int64 TMin0_35 = dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value;
                                // A total of zero means no counts were recorded; the rows then
                                // show "n.a." instead of dividing.
                                if (TMin0_35 > 0)
                                {
                                    // Row 1 pairs "anzahlSchaltEKABTo1" with DataFields[13].
                                    FieldDesc8[1, 0].value = "1";
                                    FieldDesc8[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchaltEKABTo1", "???");
                                    // The count passes through FormatToThousand, as in the first
                                    // table's count rows.
                                    FieldDesc8[1, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value);
                                    FieldDesc8[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value) / TMin0_35);
                                    FieldDesc8[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 2 pairs "anzahlSchalt1To2" with DataFields[14].
                                    FieldDesc8[2, 0].value = "2";
                                    FieldDesc8[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt1To2", "???");
                                    FieldDesc8[2, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value);
                                    FieldDesc8[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value) / TMin0_35);
                                    FieldDesc8[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 3 pairs "anzahlSchalt2To3" with DataFields[15].
                                    FieldDesc8[3, 0].value = "3";
                                    FieldDesc8[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt2To3", "???");
                                    FieldDesc8[3, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value);
                                    FieldDesc8[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value) / TMin0_35);
                                    FieldDesc8[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 4 pairs "anzahlSchalt3To4" with DataFields[16], the last
                                    // count in the total.
                                    FieldDesc8[4, 0].value = "4";
                                    FieldDesc8[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt3To4", "???");
                                    FieldDesc8[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value);
                                    FieldDesc8[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value) / TMin0_35);
                                    FieldDesc8[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value) / TMin0_35)) + "' height='16' alt=''>";
                                }
                                else
                                {
                                    // Zero-total branch for the eighth table: "n.a." text cells
                                    // and a 1 px bar.
                                    FieldDesc8[1, 0].value = "1";
                                    FieldDesc8[1, 1].value = str1;
                                    FieldDesc8[1, 2].value = str1;
                                    FieldDesc8[1, 3].value = str1;
                                    FieldDesc8[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc8[2, 0].value = "2";
                                    FieldDesc8[2, 1].value = str1;
                                    FieldDesc8[2, 2].value = str1;
                                    FieldDesc8[2, 3].value = str1;
                                    FieldDesc8[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc8[3, 0].value = "3";
                                    FieldDesc8[3, 1].value = str1;
                                    FieldDesc8[3, 2].value = str1;
                                    FieldDesc8[3, 3].value = str1;
                                    FieldDesc8[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc8[4, 0].value = "4";
                                    FieldDesc8[4, 1].value = str1;
                                    FieldDesc8[4, 2].value = str1;
                                    FieldDesc8[4, 3].value = str1;
                                    FieldDesc8[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                                }
                            }
                            else
                            {
                                // The invalid-field branch gives the same four placeholder rows.
                                FieldDesc8[1, 0].value = "1";
                                FieldDesc8[1, 1].value = str1;
                                FieldDesc8[1, 2].value = str1;
                                FieldDesc8[1, 3].value = str1;
                                FieldDesc8[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc8[2, 0].value = "2";
                                FieldDesc8[2, 1].value = str1;
                                FieldDesc8[2, 2].value = str1;
                                FieldDesc8[2, 3].value = str1;
                                FieldDesc8[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc8[3, 0].value = "3";
                                FieldDesc8[3, 1].value = str1;
                                FieldDesc8[3, 2].value = str1;
                                FieldDesc8[3, 3].value = str1;
                                FieldDesc8[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc8[4, 0].value = "4";
                                FieldDesc8[4, 1].value = str1;
                                FieldDesc8[4, 2].value = str1;
                                FieldDesc8[4, 3].value = str1;
                                FieldDesc8[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                            }

                            // Eighth-table formatting: the count column is right-aligned and 300
                            // wide like the duration columns of the other share tables.
                            FieldDesc8[0, 0].format = Constant.FormatHLegendBlueBright;
                            FieldDesc8[0, 0].format.width = 25;
                            FieldDesc8[0, 0].format.prozent = false;
                            FieldDesc8[0, 1].format = Constant.FormatHLegendBlueBright;
                            FieldDesc8[0, 2].format = Constant.FormatHLegendBlueBright;
                            FieldDesc8[0, 2].format.width = 300;
                            FieldDesc8[0, 2].format.prozent = false;
                            FieldDesc8[0, 2].format.align = Alignment.Right;
                            FieldDesc8[0, 3].format = Constant.FormatHLegendBlueBright;
                            FieldDesc8[0, 3].format.width = 300;
                            FieldDesc8[0, 3].format.prozent = false;
                            FieldDesc8[0, 3].format.align = Alignment.Right;
                            FieldDesc8[0, 4].format = Constant.FormatHLegendBlueBright;
                            FieldDesc8[0, 4].format.width = 300;
                            FieldDesc8[0, 4].format.prozent = false;

                            // Row 1 formatting; the row blocks below change only the row index.
                            FieldDesc8[1, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc8[1, 0].format.width = 25;
                            FieldDesc8[1, 0].format.prozent = false;
                            FieldDesc8[1, 1].format = Constant.FormatValueBright;
                            FieldDesc8[1, 2].format = Constant.FormatValueBright;
                            FieldDesc8[1, 2].format.width = 300;
                            FieldDesc8[1, 2].format.prozent = false;
                            FieldDesc8[1, 2].format.align = Alignment.Right;
                            FieldDesc8[1, 3].format = Constant.FormatValueBright;
                            FieldDesc8[1, 3].format.width = 300;
                            FieldDesc8[1, 3].format.prozent = false;
                            FieldDesc8[1, 3].format.align = Alignment.Right;
                            FieldDesc8[1, 4].format = Constant.FormatValueBright;
                            FieldDesc8[1, 4].format.width = 300;
                            FieldDesc8[1, 4].format.prozent = false;

                            // Row 2 formatting, identical to row 1.
                            FieldDesc8[2, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc8[2, 0].format.width = 25;
                            FieldDesc8[2, 0].format.prozent = false;
                            FieldDesc8[2, 1].format = Constant.FormatValueBright;
                            FieldDesc8[2, 2].format = Constant.FormatValueBright;
                            FieldDesc8[2, 2].format.width = 300;
                            FieldDesc8[2, 2].format.prozent = false;
                            FieldDesc8[2, 2].format.align = Alignment.Right;
                            FieldDesc8[2, 3].format = Constant.FormatValueBright;
                            FieldDesc8[2, 3].format.width = 300;
                            FieldDesc8[2, 3].format.prozent = false;
                            FieldDesc8[2, 3].format.align = Alignment.Right;
                            FieldDesc8[2, 4].format = Constant.FormatValueBright;
                            FieldDesc8[2, 4].format.width = 300;
                            FieldDesc8[2, 4].format.prozent = false;

                            // Row 3 formatting, identical to the rows above.
                            FieldDesc8[3, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc8[3, 0].format.width = 25;
                            FieldDesc8[3, 0].format.prozent = false;
                            FieldDesc8[3, 1].format = Constant.FormatValueBright;
                            FieldDesc8[3, 2].format = Constant.FormatValueBright;
                            FieldDesc8[3, 2].format.width = 300;
                            FieldDesc8[3, 2].format.prozent = false;
                            FieldDesc8[3, 2].format.align = Alignment.Right;
                            FieldDesc8[3, 3].format = Constant.FormatValueBright;
                            FieldDesc8[3, 3].format.width = 300;
                            FieldDesc8[3, 3].format.prozent = false;
                            FieldDesc8[3, 3].format.align = Alignment.Right;
                            FieldDesc8[3, 4].format = Constant.FormatValueBright;
                            FieldDesc8[3, 4].format.width = 300;
                            FieldDesc8[3, 4].format.prozent = false;

                            // Row 4 formatting, the last row of the five-row grid.
                            FieldDesc8[4, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc8[4, 0].format.width = 25;
                            FieldDesc8[4, 0].format.prozent = false;
                            FieldDesc8[4, 1].format = Constant.FormatValueBright;
                            FieldDesc8[4, 2].format = Constant.FormatValueBright;
                            FieldDesc8[4, 2].format.width = 300;
                            FieldDesc8[4, 2].format.prozent = false;
                            FieldDesc8[4, 2].format.align = Alignment.Right;
                            FieldDesc8[4, 3].format = Constant.FormatValueBright;
                            FieldDesc8[4, 3].format.width = 300;
                            FieldDesc8[4, 3].format.prozent = false;
                            FieldDesc8[4, 3].format.align = Alignment.Right;
                            FieldDesc8[4, 4].format = Constant.FormatValueBright;
                            FieldDesc8[4, 4].format.width = 300;
                            FieldDesc8[4, 4].format.prozent = false;

                            // Bremsungen
                            string strTitle9 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Lable", "???"));
                            // Grid for the ninth table: a heading row plus six count rows for
                            // DataFields[53] to DataFields[58], with the title from the ID39 label
                            // node.
                            HtmlTabField[,] FieldDesc9 = new HtmlTabField[7, 5];
                            FieldDesc9[0, 0].value = "N°";
                            // The first heading uses RIO_Brakes; as in the eighth table, the
                            // second heading is RIO_Value because the cells hold counts.
                            FieldDesc9[0, 1].value = rm.GetString("RIO_Brakes");
                            FieldDesc9[0, 2].value = rm.GetString("RIO_Value");
                            FieldDesc9[0, 3].value = rm.GetString("RIO_Relative");
                            FieldDesc9[0, 4].value = rm.GetString("RIO_Bar");

                            // All six counts must be valid; otherwise the fallback rows are shown.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[53].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[54].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[55].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[56].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[57].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[58].DataIsValid)
                            {
                                // Total of DataFields[53] to DataFields[58]. A count of 1 in a
                                // total of 201 gives 100/201 = 0, so the bar is 0 px even though
                                // the share text is about 0.5.
                                Int64 TMin0_35 = dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value;
                                // A positive total is required; a total of zero selects the "n.a."
                                // rows.
                                if (TMin0_35 > 0)
                                {
                                    // Row 1 pairs "anzahlBremse1G" with DataFields[53], formatted
                                    // with FormatToThousand.
                                    FieldDesc9[1, 0].value = "1";
                                    FieldDesc9[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremse1G", "???");
                                    FieldDesc9[1, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value);
                                    FieldDesc9[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value) / TMin0_35);
                                    FieldDesc9[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 2 pairs "anzahlBremseAK1" with DataFields[54].
                                    FieldDesc9[2, 0].value = "2";
                                    FieldDesc9[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK1", "???");
                                    FieldDesc9[2, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value);
                                    FieldDesc9[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value) / TMin0_35);
                                    FieldDesc9[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 3 pairs "anzahlBremseAK2" with DataFields[55].
                                    FieldDesc9[3, 0].value = "3";
                                    FieldDesc9[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK2", "???");
                                    FieldDesc9[3, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value);
                                    FieldDesc9[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value) / TMin0_35);
                                    FieldDesc9[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 4 pairs "anzahlBremseAK3" with DataFields[56].
                                    FieldDesc9[4, 0].value = "4";
                                    FieldDesc9[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK3", "???");
                                    FieldDesc9[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value);
                                    FieldDesc9[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value) / TMin0_35);
                                    FieldDesc9[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 5 pairs "anzahlBremseAK4" with DataFields[57].
                                    FieldDesc9[5, 0].value = "5";
                                    FieldDesc9[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK4", "???");
                                    FieldDesc9[5, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value);
                                    FieldDesc9[5, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value) / TMin0_35);
                                    FieldDesc9[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 6 pairs "anzahlBremseFBAUS" with DataFields[58], the
                                    // last count in the total.
                                    FieldDesc9[6, 0].value = "6";
                                    FieldDesc9[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseFBAUS", "???");
                                    FieldDesc9[6, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value);
                                    FieldDesc9[6, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value) / TMin0_35);
                                    FieldDesc9[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value) / TMin0_35)) + "' height='16' alt=''>";
                                }
                                else
                                {
                                    // Zero-total branch for the ninth table: "n.a." text cells and
                                    // a 1 px bar.
                                    FieldDesc9[1, 0].value = "1";
                                    FieldDesc9[1, 1].value = str1;
                                    FieldDesc9[1, 2].value = str1;
                                    FieldDesc9[1, 3].value = str1;
                                    FieldDesc9[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc9[2, 0].value = "2";
                                    FieldDesc9[2, 1].value = str1;
                                    FieldDesc9[2, 2].value = str1;
                                    FieldDesc9[2, 3].value = str1;
                                    FieldDesc9[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc9[3, 0].value = "3";
                                    FieldDesc9[3, 1].value = str1;
                                    FieldDesc9[3, 2].value = str1;
                                    FieldDesc9[3, 3].value = str1;
                                    FieldDesc9[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc9[4, 0].value = "4";
                                    FieldDesc9[4, 1].value = str1;
                                    FieldDesc9[4, 2].value = str1;
                                    FieldDesc9[4, 3].value = str1;
                                    FieldDesc9[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc9[5, 0].value = "5";
                                    FieldDesc9[5, 1].value = str1;
                                    FieldDesc9[5, 2].value = str1;
                                    FieldDesc9[5, 3].value = str1;
                                    FieldDesc9[5, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc9[6, 0].value = "6";
                                    FieldDesc9[6, 1].value = str1;
                                    FieldDesc9[6, 2].value = str1;
                                    FieldDesc9[6, 3].value = str1;
                                    FieldDesc9[6, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                                }
                            }
                            else
                            {
                                // The invalid-field branch gives the same placeholder rows as the
                                // zero-total branch.
                                FieldDesc9[1, 0].value = "1";
                                FieldDesc9[1, 1].value = str1;
                                FieldDesc9[1, 2].value = str1;
                                FieldDesc9[1, 3].value = str1;
                                FieldDesc9[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc9[2, 0].value = "2";
                                FieldDesc9[2, 1].value = str1;
                                FieldDesc9[2, 2].value = str1;
                                FieldDesc9[2, 3].value = str1;
                                FieldDesc9[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc9[3, 0].value = "3";
                                FieldDesc9[3, 1].value = str1;
                                FieldDesc9[3, 2].value = str1;
                                FieldDesc9[3, 3].value = str1;
                                FieldDesc9[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc9[4, 0].value = "4";
                                FieldDesc9[4, 1].value = str1;
                                FieldDesc9[4, 2].value = str1;
                                FieldDesc9[4, 3].value = str1;
                                FieldDesc9[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc9[5, 0].value = "5";
                                FieldDesc9[5, 1].value = str1;
                                FieldDesc9[5, 2].value = str1;
                                FieldDesc9[5, 3].value = str1;
                                FieldDesc9[5, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc9[6, 0].value = "6";
                                FieldDesc9[6, 1].value = str1;
                                FieldDesc9[6, 2].value = str1;
                                FieldDesc9[6, 3].value = str1;
                                FieldDesc9[6, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                            }


                            // Ninth-table formatting, the same share-table pattern.
                            FieldDesc9[0, 0].format = Constant.FormatHLegendBlueBright;
                            FieldDesc9[0, 0].format.width = 25;
                            FieldDesc9[0, 0].format.prozent = false;
                            FieldDesc9[0, 1].format = Constant.FormatHLegendBlueBright;
                            FieldDesc9[0, 2].format = Constant.FormatHLegendBlueBright;
                            FieldDesc9[0, 2].format.width = 300;
                            FieldDesc9[0, 2].format.prozent = false;
                            FieldDesc9[0, 2].format.align = Alignment.Right;
                            FieldDesc9[0, 3].format = Constant.FormatHLegendBlueBright;
                            FieldDesc9[0, 3].format.width = 300;
                            FieldDesc9[0, 3].format.prozent = false;
                            FieldDesc9[0, 3].format.align = Alignment.Right;
                            FieldDesc9[0, 4].format = Constant.FormatHLegendBlueBright;
                            FieldDesc9[0, 4].format.width = 300;
                            FieldDesc9[0, 4].format.prozent = false;

                            // Row 1 formatting; the rows below repeat it with new indices.
                            FieldDesc9[1, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc9[1, 0].format.width = 25;
                            FieldDesc9[1, 0].format.prozent = false;
                            FieldDesc9[1, 1].format = Constant.FormatValueBright;
                            FieldDesc9[1, 2].format = Constant.FormatValueBright;
                            FieldDesc9[1, 2].format.width = 300;
                            FieldDesc9[1, 2].format.prozent = false;
                            FieldDesc9[1, 2].format.align = Alignment.Right;
                            FieldDesc9[1, 3].format = Constant.FormatValueBright;
                            FieldDesc9[1, 3].format.width = 300;
                            FieldDesc9[1, 3].format.prozent = false;
                            FieldDesc9[1, 3].format.align = Alignment.Right;
                            FieldDesc9[1, 4].format = Constant.FormatValueBright;
                            FieldDesc9[1, 4].format.width = 300;
                            FieldDesc9[1, 4].format.prozent = false;

                            // Row 2 formatting, identical to row 1.
                            FieldDesc9[2, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc9[2, 0].format.width = 25;
                            FieldDesc9[2, 0].format.prozent = false;
                            FieldDesc9[2, 1].format = Constant.FormatValueBright;
                            FieldDesc9[2, 2].format = Constant.FormatValueBright;
                            FieldDesc9[2, 2].format.width = 300;
                            FieldDesc9[2, 2].format.prozent = false;
                            FieldDesc9[2, 2].format.align = Alignment.Right;
                            FieldDesc9[2, 3].format = Constant.FormatValueBright;
                            FieldDesc9[2, 3].format.width = 300;
                            FieldDesc9[2, 3].format.prozent = false;
                            FieldDesc9[2, 3].format.align = Alignment.Right;
                            FieldDesc9[2, 4].format = Constant.FormatValueBright;
                            FieldDesc9[2, 4].format.width = 300;
                            FieldDesc9[2, 4].format.prozent = false;

                            // Row 3 formatting, identical to the rows above.
                            FieldDesc9[3, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc9[3, 0].format.width = 25;
                            FieldDesc9[3, 0].format.prozent = false;
                            FieldDesc9[3, 1].format = Constant.FormatValueBright;
                            FieldDesc9[3, 2].format = Constant.FormatValueBright;
                            FieldDesc9[3, 2].format.width = 300;
                            FieldDesc9[3, 2].format.prozent = false;
                            FieldDesc9[3, 2].format.align = Alignment.Right;
                            FieldDesc9[3, 3].format = Constant.FormatValueBright;
                            FieldDesc9[3, 3].format.width = 300;
                            FieldDesc9[3, 3].format.prozent = false;
                            FieldDesc9[3, 3].format.align = Alignment.Right;
                            FieldDesc9[3, 4].format = Constant.FormatValueBright;
                            FieldDesc9[3, 4].format.width = 300;
                            FieldDesc9[3, 4].format.prozent = false;

                            // Row 4 formatting. The share cell sets its alignment before prozent;
                            // the resulting format is the same as in the other rows.
                            FieldDesc9[4, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc9[4, 0].format.width = 25;
                            FieldDesc9[4, 0].format.prozent = false;
                            FieldDesc9[4, 1].format = Constant.FormatValueBright;
                            FieldDesc9[4, 2].format = Constant.FormatValueBright;
                            FieldDesc9[4, 2].format.width = 300;
                            FieldDesc9[4, 2].format.prozent = false;
                            FieldDesc9[4, 2].format.align = Alignment.Right;
                            FieldDesc9[4, 3].format = Constant.FormatValueBright;
                            FieldDesc9[4, 3].format.width = 300;
                            FieldDesc9[4, 3].format.align = Alignment.Right;
                            FieldDesc9[4, 3].format.prozent = false;
                            FieldDesc9[4, 4].format = Constant.FormatValueBright;
                            FieldDesc9[4, 4].format.width = 300;
                            FieldDesc9[4, 4].format.prozent = false;

                            // Row 5 formatting, identical to rows 1 to 3.
                            FieldDesc9[5, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc9[5, 0].format.width = 25;
                            FieldDesc9[5, 0].format.prozent = false;
                            FieldDesc9[5, 1].format = Constant.FormatValueBright;
                            FieldDesc9[5, 2].format = Constant.FormatValueBright;
                            FieldDesc9[5, 2].format.width = 300;
                            FieldDesc9[5, 2].format.prozent = false;
                            FieldDesc9[5, 2].format.align = Alignment.Right;
                            FieldDesc9[5, 3].format = Constant.FormatValueBright;
                            FieldDesc9[5, 3].format.width = 300;
                            FieldDesc9[5, 3].format.prozent = false;
                            FieldDesc9[5, 3].format.align = Alignment.Right;
                            FieldDesc9[5, 4].format = Constant.FormatValueBright;
                            FieldDesc9[5, 4].format.width = 300;
                            FieldDesc9[5, 4].format.prozent = false;

                            // Row 6 formatting, the last row of the seven-row grid.
                            FieldDesc9[6, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc9[6, 0].format.width = 25;
                            FieldDesc9[6, 0].format.prozent = false;
                            FieldDesc9[6, 1].format = Constant.FormatValueBright;
                            FieldDesc9[6, 2].format = Constant.FormatValueBright;
                            FieldDesc9[6, 2].format.width = 300;
                            FieldDesc9[6, 2].format.prozent = false;
                            FieldDesc9[6, 2].format.align = Alignment.Right;
                            FieldDesc9[6, 3].format = Constant.FormatValueBright;
                            FieldDesc9[6, 3].format.width = 300;
                            FieldDesc9[6, 3].format.prozent = false;
                            FieldDesc9[6, 3].format.align = Alignment.Right;
                            FieldDesc9[6, 4].format = Constant.FormatValueBright;
                            FieldDesc9[6, 4].format.width = 300;
                            FieldDesc9[6, 4].format.prozent = false;


                            // Bremsenanalyse
                            string strTitle10 = "Bremsen Test";
                            // Grid for the tenth table: a heading row plus five count rows for
                            // DataFields[63] to DataFields[67]. Its title is the literal string
                            // above, not a label lookup.
                            HtmlTabField[,] FieldDesc10 = new HtmlTabField[6, 5];
                            FieldDesc10[0, 0].value = "N°";
                            // Same heading keys as the ninth table.
                            FieldDesc10[0, 1].value = rm.GetString("RIO_Brakes");
                            FieldDesc10[0, 2].value = rm.GetString("RIO_Value");
                            FieldDesc10[0, 3].value = rm.GetString("RIO_Relative");
                            FieldDesc10[0, 4].value = rm.GetString("RIO_Bar");

                            // The five fields must all be valid before any share is computed.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[63].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[64].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[65].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[66].DataIsValid &&
                                dataObject.RuntimeData.E200RuntimeData.DataFields[67].DataIsValid)
                            {
                                // Total of DataFields[63] to DataFields[67]. For example, 9 out of
                                // 10 gives a share of 90.0 and a bar of 2*90 = 180 px.
                                Int64 TMin0_35 = dataObject.RuntimeData.E200RuntimeData.DataFields[63].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[64].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[65].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[66].Value +
                                                  dataObject.RuntimeData.E200RuntimeData.DataFields[67].Value;
                                // A positive total is required; otherwise the "n.a." rows follow.
                                if (TMin0_35 > 0)
                                {
                                    // Row labels reuse the ID39 keys of the ninth table's first
                                    // five rows. The two tables therefore show the same labels,
                                    // each row of this table reading fields 63 onward instead of
                                    // 53 onward.
                                    FieldDesc10[1, 0].value = "1";
                                    FieldDesc10[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremse1G", "???");
                                    FieldDesc10[1, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[63].Value);
                                    FieldDesc10[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[63].Value) / TMin0_35);
                                    FieldDesc10[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[63].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 2 uses the "anzahlBremseAK1" key with DataFields[64].
                                    FieldDesc10[2, 0].value = "2";
                                    FieldDesc10[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK1", "???");
                                    FieldDesc10[2, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[64].Value);
                                    FieldDesc10[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[64].Value) / TMin0_35);
                                    FieldDesc10[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[64].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 3 uses the "anzahlBremseAK2" key with DataFields[65].
                                    FieldDesc10[3, 0].value = "3";
                                    FieldDesc10[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK2", "???");
                                    FieldDesc10[3, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[65].Value);
                                    FieldDesc10[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[65].Value) / TMin0_35);
                                    FieldDesc10[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[65].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 4 uses the "anzahlBremseAK3" key with DataFields[66].
                                    FieldDesc10[4, 0].value = "4";
                                    FieldDesc10[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK3", "???");
                                    FieldDesc10[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[66].Value);
                                    FieldDesc10[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[66].Value) / TMin0_35);
                                    FieldDesc10[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[66].Value) / TMin0_35)) + "' height='16' alt=''>";

                                    // Row 5 uses the "anzahlBremseAK4" key with DataFields[67],
                                    // the last count in this total.
                                    FieldDesc10[5, 0].value = "5";
                                    FieldDesc10[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK4", "???");
                                    FieldDesc10[5, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[67].Value);
                                    FieldDesc10[5, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.E200RuntimeData.DataFields[67].Value) / TMin0_35);
                                    FieldDesc10[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2 * ((100 * dataObject.RuntimeData.E200RuntimeData.DataFields[67].Value) / TMin0_35)) + "' height='16' alt=''>";
                                }
                                else
                                {
                                    // Zero-total branch for the tenth table: "n.a." text cells and
                                    // a 1 px bar.
                                    FieldDesc10[1, 0].value = "1";
                                    FieldDesc10[1, 1].value = str1;
                                    FieldDesc10[1, 2].value = str1;
                                    FieldDesc10[1, 3].value = str1;
                                    FieldDesc10[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc10[2, 0].value = "2";
                                    FieldDesc10[2, 1].value = str1;
                                    FieldDesc10[2, 2].value = str1;
                                    FieldDesc10[2, 3].value = str1;
                                    FieldDesc10[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc10[3, 0].value = "3";
                                    FieldDesc10[3, 1].value = str1;
                                    FieldDesc10[3, 2].value = str1;
                                    FieldDesc10[3, 3].value = str1;
                                    FieldDesc10[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc10[4, 0].value = "4";
                                    FieldDesc10[4, 1].value = str1;
                                    FieldDesc10[4, 2].value = str1;
                                    FieldDesc10[4, 3].value = str1;
                                    FieldDesc10[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                    FieldDesc10[5, 0].value = "5";
                                    FieldDesc10[5, 1].value = str1;
                                    FieldDesc10[5, 2].value = str1;
                                    FieldDesc10[5, 3].value = str1;
                                    FieldDesc10[5, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                                }
                            }
                            else
                            {
                                // The invalid-field branch gives the same five placeholder rows.
                                FieldDesc10[1, 0].value = "1";
                                FieldDesc10[1, 1].value = str1;
                                FieldDesc10[1, 2].value = str1;
                                FieldDesc10[1, 3].value = str1;
                                FieldDesc10[1, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc10[2, 0].value = "2";
                                FieldDesc10[2, 1].value = str1;
                                FieldDesc10[2, 2].value = str1;
                                FieldDesc10[2, 3].value = str1;
                                FieldDesc10[2, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc10[3, 0].value = "3";
                                FieldDesc10[3, 1].value = str1;
                                FieldDesc10[3, 2].value = str1;
                                FieldDesc10[3, 3].value = str1;
                                FieldDesc10[3, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc10[4, 0].value = "4";
                                FieldDesc10[4, 1].value = str1;
                                FieldDesc10[4, 2].value = str1;
                                FieldDesc10[4, 3].value = str1;
                                FieldDesc10[4, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";

                                FieldDesc10[5, 0].value = "5";
                                FieldDesc10[5, 1].value = str1;
                                FieldDesc10[5, 2].value = str1;
                                FieldDesc10[5, 3].value = str1;
                                FieldDesc10[5, 4].value = "<img src='../images/BarBlue.png' width='" + (1) + "' height='16' alt=''>";
                            }

                            // Tenth-table formatting, the same share-table pattern as tables four
                            // to nine.
                            FieldDesc10[0, 0].format = Constant.FormatHLegendBlueBright;
                            FieldDesc10[0, 0].format.width = 25;
                            FieldDesc10[0, 0].format.prozent = false;
                            FieldDesc10[0, 1].format = Constant.FormatHLegendBlueBright;
                            FieldDesc10[0, 2].format = Constant.FormatHLegendBlueBright;
                            FieldDesc10[0, 2].format.width = 300;
                            FieldDesc10[0, 2].format.prozent = false;
                            FieldDesc10[0, 2].format.align = Alignment.Right;
                            FieldDesc10[0, 3].format = Constant.FormatHLegendBlueBright;
                            FieldDesc10[0, 3].format.width = 300;
                            FieldDesc10[0, 3].format.prozent = false;
                            FieldDesc10[0, 3].format.align = Alignment.Right;
                            FieldDesc10[0, 4].format = Constant.FormatHLegendBlueBright;
                            FieldDesc10[0, 4].format.width = 300;
                            FieldDesc10[0, 4].format.prozent = false;

                            // Row 1 formatting; the rows below repeat it with new indices.
                            FieldDesc10[1, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc10[1, 0].format.width = 25;
                            FieldDesc10[1, 0].format.prozent = false;
                            FieldDesc10[1, 1].format = Constant.FormatValueBright;
                            FieldDesc10[1, 2].format = Constant.FormatValueBright;
                            FieldDesc10[1, 2].format.width = 300;
                            FieldDesc10[1, 2].format.prozent = false;
                            FieldDesc10[1, 2].format.align = Alignment.Right;
                            FieldDesc10[1, 3].format = Constant.FormatValueBright;
                            FieldDesc10[1, 3].format.width = 300;
                            FieldDesc10[1, 3].format.prozent = false;
                            FieldDesc10[1, 3].format.align = Alignment.Right;
                            FieldDesc10[1, 4].format = Constant.FormatValueBright;
                            FieldDesc10[1, 4].format.width = 300;
                            FieldDesc10[1, 4].format.prozent = false;

                            // Row 2 formatting, identical to row 1.
                            FieldDesc10[2, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc10[2, 0].format.width = 25;
                            FieldDesc10[2, 0].format.prozent = false;
                            FieldDesc10[2, 1].format = Constant.FormatValueBright;
                            FieldDesc10[2, 2].format = Constant.FormatValueBright;
                            FieldDesc10[2, 2].format.width = 300;
                            FieldDesc10[2, 2].format.prozent = false;
                            FieldDesc10[2, 2].format.align = Alignment.Right;
                            FieldDesc10[2, 3].format = Constant.FormatValueBright;
                            FieldDesc10[2, 3].format.width = 300;
                            FieldDesc10[2, 3].format.prozent = false;
                            FieldDesc10[2, 3].format.align = Alignment.Right;
                            FieldDesc10[2, 4].format = Constant.FormatValueBright;
                            FieldDesc10[2, 4].format.width = 300;
                            FieldDesc10[2, 4].format.prozent = false;

                            // Row 3 formatting, identical to the rows above.
                            FieldDesc10[3, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc10[3, 0].format.width = 25;
                            FieldDesc10[3, 0].format.prozent = false;
                            FieldDesc10[3, 1].format = Constant.FormatValueBright;
                            FieldDesc10[3, 2].format = Constant.FormatValueBright;
                            FieldDesc10[3, 2].format.width = 300;
                            FieldDesc10[3, 2].format.prozent = false;
                            FieldDesc10[3, 2].format.align = Alignment.Right;
                            FieldDesc10[3, 3].format = Constant.FormatValueBright;
                            FieldDesc10[3, 3].format.width = 300;
                            FieldDesc10[3, 3].format.prozent = false;
                            FieldDesc10[3, 3].format.align = Alignment.Right;
                            FieldDesc10[3, 4].format = Constant.FormatValueBright;
                            FieldDesc10[3, 4].format.width = 300;
                            FieldDesc10[3, 4].format.prozent = false;

                            // Row 4 formatting, identical to the rows above.
                            FieldDesc10[4, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc10[4, 0].format.width = 25;
                            FieldDesc10[4, 0].format.prozent = false;
                            FieldDesc10[4, 1].format = Constant.FormatValueBright;
                            FieldDesc10[4, 2].format = Constant.FormatValueBright;
                            FieldDesc10[4, 2].format.width = 300;
                            FieldDesc10[4, 2].format.prozent = false;
                            FieldDesc10[4, 2].format.align = Alignment.Right;
                            FieldDesc10[4, 3].format = Constant.FormatValueBright;
                            FieldDesc10[4, 3].format.width = 300;
                            FieldDesc10[4, 3].format.prozent = false;
                            FieldDesc10[4, 3].format.align = Alignment.Right;
                            FieldDesc10[4, 4].format = Constant.FormatValueBright;
                            FieldDesc10[4, 4].format.width = 300;
                            FieldDesc10[4, 4].format.prozent = false;

                            // Row 5 formatting, the last row of the six-row grid.
                            FieldDesc10[5, 0].format = Constant.FormatVLegendeBright;
                            FieldDesc10[5, 0].format.width = 25;
                            FieldDesc10[5, 0].format.prozent = false;
                            FieldDesc10[5, 1].format = Constant.FormatValueBright;
                            FieldDesc10[5, 2].format = Constant.FormatValueBright;
                            FieldDesc10[5, 2].format.width = 300;
                            FieldDesc10[5, 2].format.prozent = false;
                            FieldDesc10[5, 2].format.align = Alignment.Right;
                            FieldDesc10[5, 3].format = Constant.FormatValueBright;
                            FieldDesc10[5, 3].format.width = 300;
                            FieldDesc10[5, 3].format.prozent = false;
                            FieldDesc10[5, 3].format.align = Alignment.Right;
                            FieldDesc10[5, 4].format = Constant.FormatValueBright;
                            FieldDesc10[5, 4].format.width = 300;
                            FieldDesc10[5, 4].format.prozent = false;

                            // The page text is built in a fixed order, tables one to ten. Each
                            // chunk is a line break, the title, another line break and the table
                            // markup from HTMLWriter.Table, all with the same arguments.
                            strRuntimeHTML_E200 += "<br>" + strTitle1 + "<br>" + HTMLWriter.Table(FieldDesc1, 0, 0, 100, true).ToString();
                            strRuntimeHTML_E200 += "<br>" + strTitle2 + "<br>" + HTMLWriter.Table(FieldDesc2, 0, 0, 100, true).ToString();
                            strRuntimeHTML_E200 += "<br>" + strTitle3 + "<br>" + HTMLWriter.Table(FieldDesc3, 0, 0, 100, true).ToString();
                            strRuntimeHTML_E200 += "<br>" + strTitle4 + "<br>" + HTMLWriter.Table(FieldDesc4, 0, 0, 100, true).ToString();
                            strRuntimeHTML_E200 += "<br>" + strTitle5 + "<br>" + HTMLWriter.Table(FieldDesc5, 0, 0, 100, true).ToString();
                            strRuntimeHTML_E200 += "<br>" + strTitle6 + "<br>" + HTMLWriter.Table(FieldDesc6, 0, 0, 100, true).ToString();
                            strRuntimeHTML_E200 += "<br>" + strTitle7 + "<br>" + HTMLWriter.Table(FieldDesc7, 0, 0, 100, true).ToString();
                            strRuntimeHTML_E200 += "<br>" + strTitle8 + "<br>" + HTMLWriter.Table(FieldDesc8, 0, 0, 100, true).ToString();
                            strRuntimeHTML_E200 += "<br>" + strTitle9 + "<br>" + HTMLWriter.Table(FieldDesc9, 0, 0, 100, true).ToString();
                            // The tenth table's chunk is the last one, so it appears at the bottom
                            // of the page.
                            strRuntimeHTML_E200 += "<br>" + strTitle10 + "<br>" + HTMLWriter.Table(FieldDesc10, 0, 0, 100, true).ToString();

                            // The page is written only after all ten tables are built, so an
                            // exception in any table leaves no file from this call.
                            WriteHTMLPage(Link, strRuntimeHTML_E200);

                            // Page descriptor returned to the caller: fieldKey 1, the display name
                            // from rm.GetString("BD_E200"), IsReleased set to true, and the bare
                            // file name as Link.
                            RuntimePageInfo hideRuntimePageOut = new RuntimePageInfo();
                            hideRuntimePageOut.fieldKey = 1;
                            hideRuntimePageOut.fieldName = rm.GetString("BD_E200");
                            hideRuntimePageOut.IsReleased = true;
                            // This must match the file name in the full path used for writing, or
                            // the descriptor would point to a different file.
                            hideRuntimePageOut.Link = "Runtime_ID_E200.htm";

                            // Reached only on the path where all three validity flags hold and the
                            // page has been written.
                            return hideRuntimePageOut;
                        }
                    }
                }
                // Reached when any of the three validity flags is false. No page is written and
                // the caller receives null.
                return null;
            }
            catch (Exception err)
            {
                // Any exception from table building, label lookups or writing the page is logged
                // here.
                objLogger.Log(err);
                // An exception gives the same null result as invalid data, so the caller cannot
                // tell the two apart from the return value.
                return null;
            }
        }
    }
}
