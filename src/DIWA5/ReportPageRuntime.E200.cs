/*
 * Builds the E200 runtime report page from one parsed ECU file. It reads numbered entries of
 * RuntimeData.E200RuntimeData.DataFields and puts them into HtmlTabField grids of cell values and
 * formats. Each grid is rendered with HTMLWriter.Table, the joined HTML is written once with
 * WriteHTMLPage, and a RuntimePageInfo naming the written file is returned. Four local helpers
 * serve the bar tables: fieldsValid and sumFields read an inclusive field range, fillNotAvailable
 * puts placeholder rows into a grid, and formatBarTable styles a five-column grid after its values
 * are set. Row labels come from the BD text file through xmlTextaccessBDaxels and column headings
 * from rm.
 */
using System;
using System.Data;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.Settings;

namespace VALLAREX.ReportingFramework.Pages.DIWA5
{
    #region ReportPageRuntime

    public partial class ReportPageRuntime : ReportPage
    {
        #region  #E200 CreateRuntimeContentE200(dataObject)
        /// <summary>
        /// The tables are built in a fixed order: the per-field value tables for ID32 and ID38, the
        /// comparison table for ID00, then the bar tables for ID37, ID35, ID36, ID33, ID34 and
        /// ID39, and last the brake test table. A bar table is either filled completely from its
        /// field range or replaced completely by placeholder rows, while the value tables decide
        /// row by row. Every grid size is written by hand, so adding a row to a section needs a
        /// larger array as well as new value and format lines. The method reads the instance
        /// members strPathHTMLReport, rm, xmlTextaccessBDaxels and objLogger.
        /// </summary>
        private RuntimePageInfo CreateRuntimeContentE200(KWP_DIWA5_ECUFile dataObject)
        {
            #region ECUFile.RuntimeData.E200RuntimeData
            // Everything from the validity check to the return of the page info runs inside this
            // try. A failing label lookup, field read, rendering or file write therefore ends in
            // the catch at the bottom. If KWP_DIWA5_ECUFile is a reference type, a null dataObject
            // fails on its first member access here and is handled the same way.
            try
            {
                // All three validity flags must be true, or no page is written and null is
                // returned.
                if (dataObject.DataIsValid == true &&
                    dataObject.RuntimeData.DataIsValid == true &&
                    dataObject.RuntimeData.E200RuntimeData.DataIsValid == true)
                {
                    // This file name must match the Link set on the returned page info.
                    string fileName = Path.Combine(strPathHTMLReport, "Runtime_ID_E200.htm");

                    // Collects the rendered headline and table pairs. It is only read once, by the
                    // single WriteHTMLPage call near the end, so nothing reaches disk while the
                    // tables are still being built.
                    string strHTMLBody = "";

                    // Shown in every cell whose field is invalid. The ID00 section compares cell
                    // texts with each other, so this exact string also takes part in those
                    // comparisons.
                    string strNA = "n.a.";

                    // Texts for the unit columns of the value tables: strNumber marks plain
                    // numbers and counters, and strTimeUnit marks values that were passed through
                    // RuntimeHelpers.GetTimeString.
                    string strNumber   = "Nr";
                    string strTimeUnit = "hh : mm : ss";

                    // checks that all data fields of a range are valid
                    Func<int, int, bool> fieldsValid = (firstField, lastField) =>
                    {
                        // The range is inclusive at both ends. For example, (5, 10) checks six
                        // fields.
                        for (int field = firstField; field <= lastField; field++)
                        {
                            // The loop stops at the first field whose flag is anything other than
                            // true. One bad field therefore fails the whole range, and the fields
                            // after it are not looked at.
                            if (dataObject.RuntimeData.E200RuntimeData.DataFields[field].DataIsValid != true) return false;
                        }
                        // If firstField were greater than lastField, the loop would never run and
                        // the range would count as valid. sumFields would then return 0, and the
                        // zero-sum check would send the table to fillNotAvailable.
                        return true;
                    };

                    // sums up the values of a range of data fields
                    Func<int, int, long> sumFields = (firstField, lastField) =>
                    {
                        // Every call of sumFields sits inside a fieldsValid check on the same
                        // range. The Value of an invalid field therefore never enters a sum.
                        long sum = 0;
                        // The sum is held in a long so that adding many counters does not
                        // overflow.
                        for (int field = firstField; field <= lastField; field++)
                        {
                            // Example for the gear table: fields 5 to 10 holding 10, 20, 30, 40, 0
                            // and 0 add up to 100. Each row's share and bar are then taken against
                            // that 100.
                            sum += dataObject.RuntimeData.E200RuntimeData.DataFields[field].Value;
                        }
                        // The total is the denominator of both the relative column and the bar
                        // width in its table, so both use the same base.
                        return sum;
                    };

                    // fills all value rows of a table with "not available"
                    Action<HtmlTabField[,]> fillNotAvailable = table =>
                    {
                        // Row 0 is the header and is left untouched. Every value row still gets a
                        // 1 px bar, so the bar column keeps its layout when there is no data.
                        for (int row = 1; row < table.GetLength(0); row++)
                        {
                            // Row numbers are rebuilt from the loop index. Row 1 reads "1" just as
                            // in the filled branches, and the numbering follows the grid size.
                            table[row, 0].value = row.ToString();
                            // In the filled branches column 1 holds the row label. Here it gets
                            // the placeholder as well, so no label is looked up and the reader
                            // sees only numbered n.a. rows.
                            table[row, 1].value = strNA;
                            table[row, 2].value = strNA;
                            table[row, 3].value = strNA;
                            // In the filled branches a field of 0 gives a bar width of 0. A
                            // placeholder table therefore shows 1 px bars, while a real zero share
                            // shows none.
                            table[row, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        }
                    };

                    // formats a table with the columns number, description, value, relative and bar
                    Action<HtmlTabField[,]> formatBarTable = table =>
                    {
                        // This must run after the table size is fixed. It sets the format for
                        // every row, including rows filled by fillNotAvailable.
                        for (int row = 0; row < table.GetLength(0); row++)
                        {
                            // Row 0 is the heading row, which each section fills before its data
                            // branch. All five heading cells get the blue heading format.
                            if (row == 0)
                            {
                                table[row, 0].format = Constant.FormatHLegendBlueBright;
                                table[row, 1].format = Constant.FormatHLegendBlueBright;
                                table[row, 2].format = Constant.FormatHLegendBlueBright;
                                table[row, 3].format = Constant.FormatHLegendBlueBright;
                                table[row, 4].format = Constant.FormatHLegendBlueBright;
                            }
                            else
                            {
                                // Column 0 (the row number) uses the legend format and columns 1
                                // to 4 the value format. This is the same whether the row holds
                                // data or placeholders.
                                table[row, 0].format = Constant.FormatVLegendeBright;
                                table[row, 1].format = Constant.FormatValueBright;
                                table[row, 2].format = Constant.FormatValueBright;
                                table[row, 3].format = Constant.FormatValueBright;
                                table[row, 4].format = Constant.FormatValueBright;
                            }
                            // Width and prozent are set after the base format is assigned, because
                            // assigning the format replaces these settings.
                            table[row, 0].format.width = 25;
                            // Column 0 gets width 25 with prozent false, the same pair the value
                            // tables set on their number column, so the number columns match
                            // across sections.
                            table[row, 0].format.prozent = false;
                            // Columns 2 and 3 (value and relative share) get width 300 and right
                            // alignment. Column 1 gets no width and keeps what its base format
                            // gives.
                            table[row, 2].format.width = 300;
                            table[row, 2].format.prozent = false;
                            table[row, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                            table[row, 3].format.width = 300;
                            table[row, 3].format.prozent = false;
                            table[row, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                            // The bar column gets width 300 but no alignment. The widest bar the
                            // rows can produce is 200, which stays below this width.
                            table[row, 4].format.width = 300;
                            table[row, 4].format.prozent = false;
                        }
                    };


                    #region Service 21 Block 1
                    #region BD Data ID32

                    // get the comments string from the BD file
                    string strHeadline_1 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID32", "Lable", "???"));

                    // vertical table positions
                    HtmlTabField[,] layoutTable_1 = new HtmlTabField[6, 4];

                    // The first heading cell is a literal and not a resource, so it reads the same
                    // in every language. The other headings come from rm by key.
                    layoutTable_1[0, 0].value   = "N°";
                    layoutTable_1[0, 1].value   = rm.GetString("RIO_Desc");
                    layoutTable_1[0, 2].value   = rm.GetString("RIO_Value");
                    layoutTable_1[0, 3].value   = rm.GetString("RIO_Unit");

                    // Rows 1 to 5 each pair one label key with one field: row 1 reads field 0 and
                    // row 5 reads field 4, so each row reads field row - 1.
                    layoutTable_1[1, 0].value = "1";
                    layoutTable_1[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID32", "Item", "version", "???");
                    // Unlike the bar tables, validity is checked per field here. One bad field
                    // only puts n.a. in its own value cell, and the label and unit of that row
                    // stay in place.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[0].DataIsValid == true)
                        layoutTable_1[1, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[0].Value.ToString();
                    else layoutTable_1[1, 2].value = strNA;
                    // The unit column is filled whether or not the value is valid, so an n.a. row
                    // still shows its unit text.
                    layoutTable_1[1, 3].value = strNumber;

                    layoutTable_1[2, 0].value = "2";
                    layoutTable_1[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID32", "Item", "betriebsZeit", "???");
                    // Fields 1 and 2 are turned into text by RuntimeHelpers.GetTimeString, and the
                    // unit column shows strTimeUnit for them. Field 0 above is plain decimal text.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[1].DataIsValid == true)
                        layoutTable_1[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[1].Value);
                    else layoutTable_1[2, 2].value = strNA;
                    layoutTable_1[2, 3].value = strTimeUnit;

                    layoutTable_1[3, 0].value = "3";
                    layoutTable_1[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID32", "Item", "standzeit", "???");
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[2].DataIsValid == true)
                        layoutTable_1[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[2].Value);
                    else layoutTable_1[3, 2].value = strNA;
                    layoutTable_1[3, 3].value = strTimeUnit;

                    layoutTable_1[4, 0].value = "4";
                    layoutTable_1[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID32", "Item", "schreibZaehlerEE", "???");
                    // Field 3 goes through FormatToThousand here, but the ID00 section shows the
                    // same field with plain ToString. The two sections can therefore print the
                    // same number in different forms.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[3].DataIsValid == true)
                        layoutTable_1[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[3].Value);
                    else layoutTable_1[4, 2].value = strNA;
                    layoutTable_1[4, 3].value = strNumber;

                    layoutTable_1[5, 0].value = "5";
                    layoutTable_1[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID32", "Item", "anzahl_n_GA", "???");
                    // Field 4 is a counter as well and gets the same thousands formatting as field
                    // 3.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[4].DataIsValid == true)
                        layoutTable_1[5, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[4].Value);
                    else layoutTable_1[5, 2].value = strNA; ;
                    layoutTable_1[5, 3].value = strNumber;

                    // horizontal table positions
                    layoutTable_1[0, 0].format = Constant.FormatHLegendBlueBright;
                    // Formatting is written out cell by cell for rows 0 to 5. Each row repeats one
                    // pattern: column 0 width 25, column 1 at its base format, column 2
                    // right-aligned, and column 3 left-aligned with width 300.
                    layoutTable_1[0, 0].format.width = 25;
                    layoutTable_1[0, 0].format.prozent = false;
                    layoutTable_1[0, 1].format = Constant.FormatHLegendBlueBright;
                    layoutTable_1[0, 2].format = Constant.FormatHLegendBlueBright;
                    // The value heading is right-aligned like the values below it, and the unit
                    // heading is left-aligned like the units.
                    layoutTable_1[0, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_1[0, 3].format = Constant.FormatHLegendBlueBright;
                    layoutTable_1[0, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_1[0, 3].format.width = 300;
                    layoutTable_1[0, 3].format.prozent = false;

                    // Value rows start with the legend format on the number cell. A row added to
                    // this table needs its own block like this one, or its cells keep whatever
                    // format they had.
                    layoutTable_1[1, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_1[1, 0].format.width = 25;
                    layoutTable_1[1, 0].format.prozent = false;
                    layoutTable_1[1, 1].format = Constant.FormatValueBright;
                    layoutTable_1[1, 2].format = Constant.FormatValueBright;
                    layoutTable_1[1, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_1[1, 3].format = Constant.FormatValueBright;
                    layoutTable_1[1, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_1[1, 3].format.width = 300;
                    layoutTable_1[1, 3].format.prozent = false;

                    layoutTable_1[2, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_1[2, 0].format.width = 25;
                    layoutTable_1[2, 0].format.prozent = false;
                    layoutTable_1[2, 1].format = Constant.FormatValueBright;
                    layoutTable_1[2, 2].format = Constant.FormatValueBright;
                    layoutTable_1[2, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_1[2, 3].format = Constant.FormatValueBright;
                    layoutTable_1[2, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_1[2, 3].format.width = 300;
                    layoutTable_1[2, 3].format.prozent = false;

                    layoutTable_1[3, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_1[3, 0].format.width = 25;
                    layoutTable_1[3, 0].format.prozent = false;
                    layoutTable_1[3, 1].format = Constant.FormatValueBright;
                    layoutTable_1[3, 2].format = Constant.FormatValueBright;
                    layoutTable_1[3, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_1[3, 3].format = Constant.FormatValueBright;
                    layoutTable_1[3, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_1[3, 3].format.width = 300;
                    layoutTable_1[3, 3].format.prozent = false;

                    layoutTable_1[4, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_1[4, 0].format.width = 25;
                    layoutTable_1[4, 0].format.prozent = false;
                    layoutTable_1[4, 1].format = Constant.FormatValueBright;
                    layoutTable_1[4, 2].format = Constant.FormatValueBright;
                    layoutTable_1[4, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_1[4, 3].format = Constant.FormatValueBright;
                    layoutTable_1[4, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_1[4, 3].format.width = 300;
                    layoutTable_1[4, 3].format.prozent = false;

                    layoutTable_1[5, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_1[5, 0].format.width = 25;
                    layoutTable_1[5, 0].format.prozent = false;
                    layoutTable_1[5, 1].format = Constant.FormatValueBright;
                    layoutTable_1[5, 2].format = Constant.FormatValueBright;
                    layoutTable_1[5, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_1[5, 3].format = Constant.FormatValueBright;
                    layoutTable_1[5, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_1[5, 3].format.width = 300;
                    layoutTable_1[5, 3].format.prozent = false;
                    #endregion


                    #region BD Data ID38
                    // get the comments string from the BD file
                    string strHeadline_2 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID38", "Lable", "???"));

                   
                    // vertical table positions
                    HtmlTabField[,] layoutTable_2 = new HtmlTabField[9, 4];

                    // The ID38 table uses the same four-column layout as ID32, with eight value
                    // rows. Rows 1 to 8 read fields 45 to 52, so each row reads field row + 44,
                    // and each field is again checked on its own.
                    layoutTable_2[0, 0].value = "N°";
                    layoutTable_2[0, 1].value = rm.GetString("RIO_Desc");
                    layoutTable_2[0, 2].value = rm.GetString("RIO_Value");
                    layoutTable_2[0, 3].value = rm.GetString("RIO_Unit");

                    layoutTable_2[1, 0].value = "1";
                    layoutTable_2[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID38", "Item", "resetBetriebsZeit", "???");
                    // Field 45 is passed through GetTimeString like the duration fields of ID32,
                    // and its unit column uses the same time unit text.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[45].DataIsValid == true)
                        layoutTable_2[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[45].Value);
                    else layoutTable_2[1, 2].value = strNA;
                    layoutTable_2[1, 3].value = strTimeUnit;

                    layoutTable_2[2, 0].value = "2";
                    layoutTable_2[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID38", "Item", "resetCode", "???");
                    // Fields 46 and 47 use the standard "X" format: uppercase hexadecimal digits
                    // with no prefix and no padding. A value of 255 reads FF and 16 reads 10, and
                    // the unit column says Hex to set these rows apart from decimal ones.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[46].DataIsValid == true)
                        layoutTable_2[2, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[46].Value.ToString("X");
                    else layoutTable_2[2, 2].value = strNA;
                    layoutTable_2[2, 3].value = "Hex";

                    layoutTable_2[3, 0].value = "3";
                    layoutTable_2[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID38", "Item", "resetCodeSR", "???");
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[47].DataIsValid == true)
                        layoutTable_2[3, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[47].Value.ToString("X");
                    else layoutTable_2[3, 2].value = strNA;
                    layoutTable_2[3, 3].value = "Hex";

                    layoutTable_2[4, 0].value = "4";
                    layoutTable_2[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID38", "Item", "resetGang", "???");
                    // Fields 48 to 51 are plain decimal text without thousands grouping, unlike
                    // the counters in ID32.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[48].DataIsValid == true)
                        layoutTable_2[4, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[48].Value.ToString();
                    else layoutTable_2[4, 2].value = strNA;
                    layoutTable_2[4, 3].value = strNumber;

                    layoutTable_2[5, 0].value = "5";
                    layoutTable_2[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID38", "Item", "resetNaechsterGang", "???");
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[49].DataIsValid == true)
                        layoutTable_2[5, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[49].Value.ToString();
                    else layoutTable_2[5, 2].value = strNA;
                    layoutTable_2[5, 3].value = strNumber;

                    layoutTable_2[6, 0].value = "6";
                    layoutTable_2[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID38", "Item", "resetLastgeber", "???");
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[50].DataIsValid == true)
                        layoutTable_2[6, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[50].Value.ToString();
                    else layoutTable_2[6, 2].value = strNA;
                    layoutTable_2[6, 3].value = strNumber;

                    layoutTable_2[7, 0].value = "7";
                    layoutTable_2[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID38", "Item", "resetRetarderstufe", "???");
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[51].DataIsValid == true)
                        layoutTable_2[7, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[51].Value.ToString();
                    else layoutTable_2[7, 2].value = strNA;
                    layoutTable_2[7, 3].value = strNumber;

                    layoutTable_2[8, 0].value = "8";
                    layoutTable_2[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID38", "Item", "resetAbtriebsfrequenz", "???");
                    // Field 52 is plain decimal text as well, but its unit column reads Hz instead
                    // of strNumber.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[52].DataIsValid == true)
                        layoutTable_2[8, 2].value = dataObject.RuntimeData.E200RuntimeData.DataFields[52].Value.ToString();
                    else layoutTable_2[8, 2].value = strNA;
                    layoutTable_2[8, 3].value = "Hz";

                    // horizonatal table setting
                    layoutTable_2[0, 0].format = Constant.FormatHLegendBlueBright;
                    // The format blocks for rows 0 to 8 repeat the ID32 pattern, so both value
                    // tables render with the same column widths and alignment.
                    layoutTable_2[0, 0].format.width = 25;
                    layoutTable_2[0, 0].format.prozent = false;
                    layoutTable_2[0, 1].format = Constant.FormatHLegendBlueBright;
                    layoutTable_2[0, 2].format = Constant.FormatHLegendBlueBright;
                    layoutTable_2[0, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_2[0, 3].format = Constant.FormatHLegendBlueBright;
                    layoutTable_2[0, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_2[0, 3].format.width = 300;
                    layoutTable_2[0, 3].format.prozent = false;

                    layoutTable_2[1, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_2[1, 0].format.width = 25;
                    layoutTable_2[1, 0].format.prozent = false;
                    layoutTable_2[1, 1].format = Constant.FormatValueBright;
                    layoutTable_2[1, 2].format = Constant.FormatValueBright;
                    layoutTable_2[1, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_2[1, 3].format = Constant.FormatValueBright;
                    layoutTable_2[1, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_2[1, 3].format.width = 300;
                    layoutTable_2[1, 3].format.prozent = false;

                    layoutTable_2[2, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_2[2, 0].format.width = 25;
                    layoutTable_2[2, 0].format.prozent = false;
                    layoutTable_2[2, 1].format = Constant.FormatValueBright;
                    layoutTable_2[2, 2].format = Constant.FormatValueBright;
                    layoutTable_2[2, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_2[2, 3].format = Constant.FormatValueBright;
                    layoutTable_2[2, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_2[2, 3].format.width = 300;
                    layoutTable_2[2, 3].format.prozent = false;

                    layoutTable_2[3, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_2[3, 0].format.width = 25;
                    layoutTable_2[3, 0].format.prozent = false;
                    layoutTable_2[3, 1].format = Constant.FormatValueBright;
                    layoutTable_2[3, 2].format = Constant.FormatValueBright;
                    layoutTable_2[3, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_2[3, 3].format = Constant.FormatValueBright;
                    layoutTable_2[3, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_2[3, 3].format.width = 300;
                    layoutTable_2[3, 3].format.prozent = false;

                    layoutTable_2[4, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_2[4, 0].format.width = 25;
                    layoutTable_2[4, 0].format.prozent = false;
                    layoutTable_2[4, 1].format = Constant.FormatValueBright;
                    layoutTable_2[4, 2].format = Constant.FormatValueBright;
                    layoutTable_2[4, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_2[4, 3].format = Constant.FormatValueBright;
                    layoutTable_2[4, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_2[4, 3].format.width = 300;
                    layoutTable_2[4, 3].format.prozent = false;

                    layoutTable_2[5, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_2[5, 0].format.width = 25;
                    layoutTable_2[5, 0].format.prozent = false;
                    layoutTable_2[5, 1].format = Constant.FormatValueBright;
                    layoutTable_2[5, 2].format = Constant.FormatValueBright;
                    layoutTable_2[5, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_2[5, 3].format = Constant.FormatValueBright;
                    layoutTable_2[5, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_2[5, 3].format.width = 300;
                    layoutTable_2[5, 3].format.prozent = false;

                    layoutTable_2[6, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_2[6, 0].format.width = 25;
                    layoutTable_2[6, 0].format.prozent = false;
                    layoutTable_2[6, 1].format = Constant.FormatValueBright;
                    layoutTable_2[6, 2].format = Constant.FormatValueBright;
                    layoutTable_2[6, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_2[6, 3].format = Constant.FormatValueBright;
                    layoutTable_2[6, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_2[6, 3].format.width = 300;
                    layoutTable_2[6, 3].format.prozent = false;

                    layoutTable_2[7, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_2[7, 0].format.width = 25;
                    layoutTable_2[7, 0].format.prozent = false;
                    layoutTable_2[7, 1].format = Constant.FormatValueBright;
                    layoutTable_2[7, 2].format = Constant.FormatValueBright;
                    layoutTable_2[7, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_2[7, 3].format = Constant.FormatValueBright;
                    layoutTable_2[7, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_2[7, 3].format.width = 300;
                    layoutTable_2[7, 3].format.prozent = false;

                    layoutTable_2[8, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_2[8, 0].format.width = 25;
                    layoutTable_2[8, 0].format.prozent = false;
                    layoutTable_2[8, 1].format = Constant.FormatValueBright;
                    layoutTable_2[8, 2].format = Constant.FormatValueBright;
                    layoutTable_2[8, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.right;
                    layoutTable_2[8, 3].format = Constant.FormatValueBright;
                    layoutTable_2[8, 3].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.left;
                    layoutTable_2[8, 3].format.width = 300;
                    layoutTable_2[8, 3].format.prozent = false;
                    #endregion
                    #endregion


                    #region Service 21 Block 0
                    #region BD Data ID00
                    // get the comments string from the BD file
                    string strHeadline_3 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200
                        ("BDdata", "ID00", "Lable", "???"));

                    // vertical table positions
                    HtmlTabField[,] layoutTable_3 = new HtmlTabField[5, 4]; 

                    // Here the last two columns change roles: column 2 holds the status and column
                    // 3 the value. The status heading is an empty string.
                    layoutTable_3[0, 0].value = "N°";
                    layoutTable_3[0, 1].value = rm.GetString("RIO_Desc");
                    layoutTable_3[0, 2].value = "";
                    layoutTable_3[0, 3].value = rm.GetString("RIO_Value");

                    // Row 1 reads field 3, the field the ID32 table also shows. Rows 2 to 4 read
                    // fields 69, 85 and 101, and their status comes from comparing their text with
                    // row 1's text.
                    layoutTable_3[1, 0].value = "1";
                    layoutTable_3[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B1", "???");
                    // Row 1 is the reference that rows 2 to 4 are compared with, so its status is
                    // always "OK".
                    layoutTable_3[1, 2].value = "OK";
                    // All four rows use plain ToString, so equal numbers give equal texts.
                    // Formatting only some of the rows would make equal values compare as
                    // different.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[3].DataIsValid == true)
                        layoutTable_3[1, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[3].Value.ToString();
                    else layoutTable_3[1, 3].value = strNA;

                    layoutTable_3[2, 0].value = "2";
                    layoutTable_3[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B2", "???");
                    // Each row's value text is set before its status, because the status is
                    // derived from that finished text.
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[69].DataIsValid == true)
                        layoutTable_3[2, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[69].Value.ToString();
                    else layoutTable_3[2, 3].value = strNA;

                    // This compares string contents, not references. The row counts as "OK" when
                    // its displayed text equals row 1. Two "n.a." texts therefore also compare as
                    // equal and give "OK".
                    if (layoutTable_3[2, 3].value == layoutTable_3[1, 3].value) layoutTable_3[2, 2].value = "OK";
                    else layoutTable_3[2, 2].value = "Not OK";

                    layoutTable_3[3, 0].value = "3";
                    layoutTable_3[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B3", "???");
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[85].DataIsValid == true)
                        layoutTable_3[3, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[85].Value.ToString();
                    else layoutTable_3[3, 3].value = strNA;

                    // Example: field 3 is 1200 and field 85 is 1199. The texts differ, so row 3
                    // shows Not OK. If field 85 were invalid instead, n.a. compared with 1200 also
                    // gives Not OK.
                    if (layoutTable_3[3, 3].value == layoutTable_3[1, 3].value) layoutTable_3[3, 2].value = "OK";
                    else layoutTable_3[3, 2].value = "Not OK";

                    layoutTable_3[4, 0].value = "4";
                    layoutTable_3[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B4", "???");
                    if (dataObject.RuntimeData.E200RuntimeData.DataFields[101].DataIsValid == true)
                        layoutTable_3[4, 3].value = dataObject.RuntimeData.E200RuntimeData.DataFields[101].Value.ToString();
                    else layoutTable_3[4, 3].value = strNA;

                    // Each row is compared only with row 1 and never with the other rows. Rows 2
                    // and 4 can therefore both be Not OK while holding different values.
                    if (layoutTable_3[4, 3].value == layoutTable_3[1, 3].value) layoutTable_3[4, 2].value = "OK";
                    else layoutTable_3[4, 2].value = "Not OK";



                    // horizonatal table setting
                    layoutTable_3[0, 0].format = Constant.FormatHLegendBlueBright;
                    // The heading cells follow the same width rules as the value rows below, so
                    // the columns stay aligned from heading to last row.
                    layoutTable_3[0, 0].format.width = 25;
                    layoutTable_3[0, 0].format.prozent = false;
                    layoutTable_3[0, 1].format = Constant.FormatHLegendBlueBright;
                    layoutTable_3[0, 2].format = Constant.FormatHLegendBlueBright;
                    // The status heading gets width 300 like the value heading, while the
                    // description heading keeps its base format.
                    layoutTable_3[0, 2].format.width = 300;
                    layoutTable_3[0, 2].format.prozent = false;
                    layoutTable_3[0, 3].format = Constant.FormatHLegendBlueBright;
                    layoutTable_3[0, 3].format.width = 300;
                    layoutTable_3[0, 3].format.prozent = false;

                    layoutTable_3[1, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_3[1, 0].format.width = 25;
                    layoutTable_3[1, 0].format.prozent = false;
                    layoutTable_3[1, 1].format = Constant.FormatValueBright;
                    layoutTable_3[1, 2].format = Constant.FormatValueBright;
                    // Only the status column turns red, and only when its text is not exactly
                    // "OK".
                    if (layoutTable_3[1, 2].value != "OK") layoutTable_3[1, 2].format = Constant.FormatHLegendRed;
                    // Alignment and width are set after the optional switch to the red format. A
                    // red status cell is therefore centered and sized exactly like an OK cell.
                    layoutTable_3[1, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.center;
                    layoutTable_3[1, 2].format.width = 300;
                    layoutTable_3[1, 2].format.prozent = false;
                    layoutTable_3[1, 3].format = Constant.FormatValueBright;
                    // The value column of this table gets a width but no alignment, unlike ID32
                    // and ID38, where values are right-aligned.
                    layoutTable_3[1, 3].format.width = 300;
                    layoutTable_3[1, 3].format.prozent = false;

                    layoutTable_3[2, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_3[2, 0].format.width = 25;
                    layoutTable_3[2, 0].format.prozent = false;
                    layoutTable_3[2, 1].format = Constant.FormatValueBright;
                    layoutTable_3[2, 2].format = Constant.FormatValueBright;
                    // The status text tested here was set by the comparison above, so a Not OK row
                    // gets the red format before its width and alignment are applied.
                    if (layoutTable_3[2, 2].value != "OK") layoutTable_3[2, 2].format = Constant.FormatHLegendRed;
                    layoutTable_3[2, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.center;
                    layoutTable_3[2, 2].format.width = 300;
                    layoutTable_3[2, 2].format.prozent = false;
                    layoutTable_3[2, 3].format = Constant.FormatValueBright;
                    layoutTable_3[2, 3].format.width = 300;
                    layoutTable_3[2, 3].format.prozent = false;

                    layoutTable_3[3, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_3[3, 0].format.width = 25;
                    layoutTable_3[3, 0].format.prozent = false;
                    layoutTable_3[3, 1].format = Constant.FormatValueBright;
                    layoutTable_3[3, 2].format = Constant.FormatValueBright;
                    if (layoutTable_3[3, 2].value != "OK") layoutTable_3[3, 2].format = Constant.FormatHLegendRed;
                    layoutTable_3[3, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.center;
                    layoutTable_3[3, 2].format.width = 300;
                    layoutTable_3[3, 2].format.prozent = false;
                    layoutTable_3[3, 3].format = Constant.FormatValueBright;
                    layoutTable_3[3, 3].format.width = 300;
                    layoutTable_3[3, 3].format.prozent = false;

                    layoutTable_3[4, 0].format = Constant.FormatVLegendeBright;
                    layoutTable_3[4, 0].format.width = 25;
                    layoutTable_3[4, 0].format.prozent = false;
                    layoutTable_3[4, 1].format = Constant.FormatValueBright;
                    layoutTable_3[4, 2].format = Constant.FormatValueBright;
                    if (layoutTable_3[4, 2].value != "OK") layoutTable_3[4, 2].format = Constant.FormatHLegendRed;
                    layoutTable_3[4, 2].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.center;
                    layoutTable_3[4, 2].format.width = 300;
                    layoutTable_3[4, 2].format.prozent = false;
                    layoutTable_3[4, 3].format = Constant.FormatValueBright;
                    layoutTable_3[4, 3].format.width = 300;
                    layoutTable_3[4, 3].format.prozent = false;
                    #endregion


                    #region BD Data ID37
                    // get the comments string from the BD file
                    string strHeadline_4 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Lable", "???"));
                    
                    // vertical table positions
                    HtmlTabField[,] layoutTable_4 = new HtmlTabField[14, 5];

                    // Bar tables have five columns: number, label, value, relative share and bar
                    // image. formatBarTable and fillNotAvailable index columns 0 to 4 of every
                    // row, so a grid with fewer columns would throw IndexOutOfRangeException and
                    // the catch would drop the whole page.
                    layoutTable_4[0, 0].value = "N°";
                    layoutTable_4[0, 1].value = rm.GetString("RIO_TempClass");
                    layoutTable_4[0, 2].value = rm.GetString("RIO_Dwell");
                    layoutTable_4[0, 3].value = rm.GetString("RIO_Relative");
                    layoutTable_4[0, 4].value = rm.GetString("RIO_Bar");

                    // Fields 32 to 44 inclusive are 13 fields, matching table rows 1 to 13. All of
                    // them must be valid, or none are shown, because the percentages need a
                    // complete sum.
                    if (fieldsValid(32, 44))
                    {
                        // The sum covers all thirteen rows, including row 13, so the relative
                        // values of rows 1 to 13 add up to about 100 % of this table.
                        long sumOilTemp = sumFields(32, 44);
                        // Without this check a zero sum would reach the long division in the bar
                        // width and throw DivideByZeroException. The catch below would then drop
                        // the whole page. An all-zero histogram is shown as "n.a." instead.
                        if (sumOilTemp > 0)
                        {
                            // Empty in every other unit mode, so the keys below are then used
                            // exactly as written.
                            string unitSuffix = "";
                            // In US unit mode the label keys get the "_US" suffix, so the text
                            // file must contain both variants of every oil temperature key.
                            if (VALLAREX.BasicApplicationLayer.Settings.Settings.Instance.AllSettings.ApplicationSets.Unit == VALLAREX.BasicApplicationLayer.Units.US) unitSuffix = "_US";

                            // Row numbers are literal strings that match what fillNotAvailable
                            // writes from its loop index, so both branches number rows alike.
                            layoutTable_4[1, 0].value = "1";
                            // Example: with the US setting this looks up zeitOelTempKleiner_50_US,
                            // and otherwise zeitOelTempKleiner_50.
                            layoutTable_4[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_50" + unitSuffix, "???");
                            // The dwell column is GetTimeString applied to the raw field, so it
                            // does not depend on the unit setting. Only the labels change with
                            // that setting.
                            layoutTable_4[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value);
                            // The percentage is computed in double so the text keeps fractions. It
                            // is relative to the sum of the rows in this table only, not to the
                            // total operating time.
                            layoutTable_4[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value / sumOilTemp);
                            // Bar width is twice the whole percent, so 100 % is 200 px. Example:
                            // 300 of 1200 gives 100 * 300 / 1200 = 25, so the bar is 50 px. Long
                            // integer division truncates: 1 of 3 gives 33, so the bar is 66 px,
                            // while the relative column shows the unrounded double.
                            layoutTable_4[1, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[32].Value / sumOilTemp) + "' height='16' alt=''>";

                            // Row n reads field n + 31, so row 2 reads field 33 and row 13 reads
                            // field 44. A row inserted here needs a larger grid and a shift of
                            // this mapping, and the range in the fieldsValid and sumFields calls
                            // must change with it.
                            layoutTable_4[2, 0].value = "2";
                            layoutTable_4[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_59" + unitSuffix, "???");
                            layoutTable_4[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value);
                            layoutTable_4[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value / sumOilTemp);
                            layoutTable_4[2, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[33].Value / sumOilTemp) + "' height='16' alt=''>";

                            layoutTable_4[3, 0].value = "3";
                            layoutTable_4[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_69" + unitSuffix, "???");
                            layoutTable_4[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value);
                            layoutTable_4[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value / sumOilTemp);
                            layoutTable_4[3, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[34].Value / sumOilTemp) + "' height='16' alt=''>";

                            layoutTable_4[4, 0].value = "4";
                            layoutTable_4[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_79" + unitSuffix, "???");
                            layoutTable_4[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value);
                            layoutTable_4[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value / sumOilTemp);
                            layoutTable_4[4, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[35].Value / sumOilTemp) + "' height='16' alt=''>";

                            layoutTable_4[5, 0].value = "5";
                            layoutTable_4[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_89" + unitSuffix, "???");
                            layoutTable_4[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value);
                            layoutTable_4[5, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value / sumOilTemp);
                            layoutTable_4[5, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[36].Value / sumOilTemp) + "' height='16' alt=''>";

                            layoutTable_4[6, 0].value = "6";
                            layoutTable_4[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_99" + unitSuffix, "???");
                            layoutTable_4[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value);
                            layoutTable_4[6, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value / sumOilTemp);
                            layoutTable_4[6, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[37].Value / sumOilTemp) + "' height='16' alt=''>";

                            layoutTable_4[7, 0].value = "7";
                            layoutTable_4[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_109" + unitSuffix, "???");
                            layoutTable_4[7, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value);
                            layoutTable_4[7, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value / sumOilTemp);
                            layoutTable_4[7, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[38].Value / sumOilTemp) + "' height='16' alt=''>";

                            layoutTable_4[8, 0].value = "8";
                            layoutTable_4[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_119" + unitSuffix, "???");
                            layoutTable_4[8, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value);
                            layoutTable_4[8, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value / sumOilTemp);
                            layoutTable_4[8, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[39].Value / sumOilTemp) + "' height='16' alt=''>";

                            layoutTable_4[9, 0].value = "9";
                            layoutTable_4[9, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_129" + unitSuffix, "???");
                            layoutTable_4[9, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value);
                            layoutTable_4[9, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value / sumOilTemp);
                            layoutTable_4[9, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[40].Value / sumOilTemp) + "' height='16' alt=''>";

                            layoutTable_4[10, 0].value = "10";
                            layoutTable_4[10, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_139" + unitSuffix, "???");
                            layoutTable_4[10, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value);
                            layoutTable_4[10, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value / sumOilTemp);
                            layoutTable_4[10, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[41].Value / sumOilTemp) + "' height='16' alt=''>";

                            layoutTable_4[11, 0].value = "11";
                            layoutTable_4[11, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_149" + unitSuffix, "???");
                            layoutTable_4[11, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value);
                            layoutTable_4[11, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value / sumOilTemp);
                            layoutTable_4[11, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[42].Value / sumOilTemp) + "' height='16' alt=''>";

                            layoutTable_4[12, 0].value = "12";
                            // The keys of rows 12 and 13 do not follow the numbered pattern of
                            // rows 1 to 11, but both still get the unit suffix.
                            layoutTable_4[12, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempAb150" + unitSuffix, "???");
                            layoutTable_4[12, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value);
                            layoutTable_4[12, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value / sumOilTemp);
                            layoutTable_4[12, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[43].Value / sumOilTemp) + "' height='16' alt=''>";

                            layoutTable_4[13, 0].value = "13";
                            layoutTable_4[13, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempFehler" + unitSuffix, "???");
                            layoutTable_4[13, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value);
                            layoutTable_4[13, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value / sumOilTemp);
                            // The truncated bars of rows 1 to 13 together reach at most 200 and
                            // can fall short of it. For example, shares of 12.5 % each give 2 * 12
                            // = 24 instead of 25.
                            layoutTable_4[13, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[44].Value / sumOilTemp) + "' height='16' alt=''>";
                        }
                        else fillNotAvailable(layoutTable_4);
                    }
                    else fillNotAvailable(layoutTable_4);

                    // This runs on both paths, so the filled table and the placeholder table get
                    // the same styling.
                    formatBarTable(layoutTable_4);
                    #endregion


                    #region BD Data ID35
                    // Get the comments string from the BD file
                    string strHeadline_5 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Lable", "???"));
                    
                    // vertical table positions
                    HtmlTabField[,] layoutTable_5 = new HtmlTabField[10, 5];

                    // The ID35 table has nine rows that read fields 17 to 25, so row n reads field
                    // n + 16. The label heading comes from the RIO_Lastgeber key.
                    layoutTable_5[0, 0].value = "N°";
                    layoutTable_5[0, 1].value = rm.GetString("RIO_Lastgeber");
                    layoutTable_5[0, 2].value = rm.GetString("RIO_Dwell");
                    layoutTable_5[0, 3].value = rm.GetString("RIO_Relative");
                    layoutTable_5[0, 4].value = rm.GetString("RIO_Bar");

                    // A single invalid field among 17 to 25 turns all nine rows into placeholders,
                    // even when the other fields hold data.
                    if (fieldsValid(17, 25))
                    {
                        // Fields 17 to 25 inclusive give the nine load level rows, including the
                        // error row.
                        long sumLoadLevel = sumFields(17, 25);
                        // Example: all nine fields valid but zero give a sum of 0. The table then
                        // shows placeholders instead of nine 0 % rows.
                        if (sumLoadLevel > 0)
                        {
                            layoutTable_5[1, 0].value = "1";
                            layoutTable_5[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe0", "???");
                            layoutTable_5[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value);
                            // Example: a field of 250 in a sum of 1000 passes 25.0 to
                            // GetIntToProzent and gives a bar of 2 * (25000 / 1000) = 50.
                            layoutTable_5[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value / sumLoadLevel);
                            layoutTable_5[1, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[17].Value / sumLoadLevel) + "' height='16' alt=''>";

                            layoutTable_5[2, 0].value = "2";
                            layoutTable_5[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe1", "???");
                            layoutTable_5[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value);
                            layoutTable_5[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value / sumLoadLevel);
                            layoutTable_5[2, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[18].Value / sumLoadLevel) + "' height='16' alt=''>";

                            layoutTable_5[3, 0].value = "3";
                            layoutTable_5[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe2", "???");
                            layoutTable_5[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value);
                            layoutTable_5[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value / sumLoadLevel);
                            layoutTable_5[3, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[19].Value / sumLoadLevel) + "' height='16' alt=''>";

                            layoutTable_5[4, 0].value = "4";
                            layoutTable_5[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe3", "???");
                            layoutTable_5[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value);
                            layoutTable_5[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value / sumLoadLevel);
                            layoutTable_5[4, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[20].Value / sumLoadLevel) + "' height='16' alt=''>";

                            layoutTable_5[5, 0].value = "5";
                            layoutTable_5[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe4", "???");
                            layoutTable_5[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value);
                            layoutTable_5[5, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value / sumLoadLevel);
                            layoutTable_5[5, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[21].Value / sumLoadLevel) + "' height='16' alt=''>";

                            layoutTable_5[6, 0].value = "6";
                            layoutTable_5[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe5", "???");
                            layoutTable_5[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value);
                            layoutTable_5[6, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value / sumLoadLevel);
                            layoutTable_5[6, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[22].Value / sumLoadLevel) + "' height='16' alt=''>";

                            layoutTable_5[7, 0].value = "7";
                            layoutTable_5[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe6", "???");
                            layoutTable_5[7, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value);
                            layoutTable_5[7, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value / sumLoadLevel);
                            layoutTable_5[7, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[23].Value / sumLoadLevel) + "' height='16' alt=''>";

                            layoutTable_5[8, 0].value = "8";
                            layoutTable_5[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe7", "???");
                            layoutTable_5[8, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value);
                            layoutTable_5[8, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value / sumLoadLevel);
                            layoutTable_5[8, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[24].Value / sumLoadLevel) + "' height='16' alt=''>";

                            layoutTable_5[9, 0].value = "9";
                            // The row for the zeitLgFehler key is part of the sum, so its time
                            // also lowers the shares of rows 1 to 8.
                            layoutTable_5[9, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgFehler", "???");
                            layoutTable_5[9, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value);
                            layoutTable_5[9, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value / sumLoadLevel);
                            layoutTable_5[9, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[25].Value / sumLoadLevel) + "' height='16' alt=''>";
                        }
                        else fillNotAvailable(layoutTable_5);
                    }
                    else fillNotAvailable(layoutTable_5);

                    // Styling comes after the data branch, so both the filled rows and the
                    // placeholder rows get their formats.
                    formatBarTable(layoutTable_5);
                    #endregion


                    #region BD Data ID36
                    // Get the comments string from the BD file
                    string strHeadline_6 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Lable", "???"));
                    
                    // vertical table positions
                    HtmlTabField[,] layoutTable_6 = new HtmlTabField[7, 5];

                    // The ID36 table has six rows that read fields 26 to 31, so row n reads field
                    // n + 25. The label heading comes from the RIO_GearRange key.
                    layoutTable_6[0, 0].value = "N°";
                    layoutTable_6[0, 1].value = rm.GetString("RIO_GearRange");
                    layoutTable_6[0, 2].value = rm.GetString("RIO_Dwell");
                    layoutTable_6[0, 3].value = rm.GetString("RIO_Relative");
                    layoutTable_6[0, 4].value = rm.GetString("RIO_Bar");

                    // As in the other bar tables, one invalid field among 26 to 31 replaces all
                    // six rows with placeholders.
                    if (fieldsValid(26, 31))
                    {
                        // Fields 26 to 31 inclusive give the six gear range rows.
                        long sumGearRange = sumFields(26, 31);
                        if (sumGearRange > 0)
                        {
                            layoutTable_6[1, 0].value = "1";
                            layoutTable_6[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitNeutral", "???");
                            layoutTable_6[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value);
                            // Example: 45 of 180 passes 25.0 to GetIntToProzent and gives a bar of
                            // 2 * (4500 / 180) = 50.
                            layoutTable_6[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value / sumGearRange);
                            layoutTable_6[1, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[26].Value / sumGearRange) + "' height='16' alt=''>";

                            layoutTable_6[2, 0].value = "2";
                            layoutTable_6[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitRueckwaerts", "???");
                            layoutTable_6[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value);
                            layoutTable_6[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value / sumGearRange);
                            layoutTable_6[2, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[27].Value / sumGearRange) + "' height='16' alt=''>";

                            layoutTable_6[3, 0].value = "3";
                            layoutTable_6[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste1", "???");
                            layoutTable_6[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value);
                            layoutTable_6[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value / sumGearRange);
                            layoutTable_6[3, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[28].Value / sumGearRange) + "' height='16' alt=''>";

                            layoutTable_6[4, 0].value = "4";
                            layoutTable_6[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste2", "???");
                            layoutTable_6[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value);
                            layoutTable_6[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value / sumGearRange);
                            layoutTable_6[4, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[29].Value / sumGearRange) + "' height='16' alt=''>";

                            layoutTable_6[5, 0].value = "5";
                            layoutTable_6[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste3", "???");
                            layoutTable_6[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value);
                            layoutTable_6[5, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value / sumGearRange);
                            layoutTable_6[5, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[30].Value / sumGearRange) + "' height='16' alt=''>";

                            layoutTable_6[6, 0].value = "6";
                            layoutTable_6[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitDTaste", "???");
                            layoutTable_6[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value);
                            layoutTable_6[6, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value / sumGearRange);
                            // The bar of this last row also uses sumGearRange, so the six bars are
                            // computed against the same base.
                            layoutTable_6[6, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[31].Value / sumGearRange) + "' height='16' alt=''>";
                        }
                        else fillNotAvailable(layoutTable_6);
                    }
                    else fillNotAvailable(layoutTable_6);

                    // Styling comes last, so it also covers the rows written by fillNotAvailable.
                    formatBarTable(layoutTable_6);
                    #endregion


                    #region BD Data ID33
                    // Get the comments string from the BD file
                    string strHeadline_7 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Lable", "???"));
                   
                    // vertical table positions
                    HtmlTabField[,] layoutTable_7 = new HtmlTabField[7, 5];

                    // The ID33 table has six rows that read fields 5 to 10, so row n reads field n
                    // + 4. The label heading comes from the RIO_DriveClass key.
                    layoutTable_7[0, 0].value = "N°";
                    layoutTable_7[0, 1].value = rm.GetString("RIO_DriveClass");
                    layoutTable_7[0, 2].value = rm.GetString("RIO_Dwell");
                    layoutTable_7[0, 3].value = rm.GetString("RIO_Relative");
                    layoutTable_7[0, 4].value = rm.GetString("RIO_Bar");

                    // The range starts at field 5, just after the fields 0 to 4 that the ID32
                    // table shows one by one.
                    if (fieldsValid(5, 10))
                    {
                        // Fields 5 to 10 inclusive give the six gear rows.
                        long sumGear = sumFields(5, 10);
                        if (sumGear > 0)
                        {
                            layoutTable_7[1, 0].value = "1";
                            layoutTable_7[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitEKAbschaltung", "???");
                            layoutTable_7[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value);
                            layoutTable_7[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value / sumGear);
                            // With the example values 10, 20, 30, 40, 0 and 0 from sumFields, the
                            // bars of rows 1 to 6 are 20, 40, 60, 80, 0 and 0 wide.
                            layoutTable_7[1, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[5].Value / sumGear) + "' height='16' alt=''>";

                            layoutTable_7[2, 0].value = "2";
                            layoutTable_7[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitErsterGang", "???");
                            layoutTable_7[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value);
                            layoutTable_7[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value / sumGear);
                            layoutTable_7[2, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[6].Value / sumGear) + "' height='16' alt=''>";

                            layoutTable_7[3, 0].value = "3";
                            layoutTable_7[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitZweiterGang", "???");
                            layoutTable_7[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value);
                            layoutTable_7[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value / sumGear);
                            layoutTable_7[3, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[7].Value / sumGear) + "' height='16' alt=''>";

                            layoutTable_7[4, 0].value = "4";
                            layoutTable_7[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitDritterGang", "???");
                            layoutTable_7[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value);
                            layoutTable_7[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value / sumGear);
                            layoutTable_7[4, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[8].Value / sumGear) + "' height='16' alt=''>";

                            layoutTable_7[5, 0].value = "5";
                            layoutTable_7[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitVierterGang", "???");
                            layoutTable_7[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value);
                            layoutTable_7[5, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value / sumGear);
                            layoutTable_7[5, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[9].Value / sumGear) + "' height='16' alt=''>";

                            layoutTable_7[6, 0].value = "6";
                            layoutTable_7[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitRWGang", "???");
                            layoutTable_7[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value);
                            layoutTable_7[6, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value / sumGear);
                            layoutTable_7[6, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[10].Value / sumGear) + "' height='16' alt=''>";
                        }
                        else fillNotAvailable(layoutTable_7);
                    }
                    else fillNotAvailable(layoutTable_7);

                    // Styling comes after the branch, so it covers both the filled and the
                    // placeholder rows.
                    formatBarTable(layoutTable_7);
                    #endregion


                    #region BD Data ID34
                    // Get the comments string from the BD file
                    string strHeadline_8 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Lable", "???"));
                 
                    // vertical table positions
                    HtmlTabField[,] layoutTable_8 = new HtmlTabField[5, 5];

                    // The ID34 table shows counts, so its value heading comes from RIO_Value
                    // rather than RIO_Dwell. Its four rows read fields 13 to 16, so row n reads
                    // field n + 12.
                    layoutTable_8[0, 0].value = "N°";
                    layoutTable_8[0, 1].value = rm.GetString("RIO_Shifts");
                    layoutTable_8[0, 2].value = rm.GetString("RIO_Value");
                    layoutTable_8[0, 3].value = rm.GetString("RIO_Relative");
                    layoutTable_8[0, 4].value = rm.GetString("RIO_Bar");

                    if (fieldsValid(13, 16))
                    {
                        // Fields 13 to 16 inclusive give the four shift counters, and the value
                        // column shows counts rather than times.
                        long sumShifts = sumFields(13, 16);
                        if (sumShifts > 0)
                        {
                            layoutTable_8[1, 0].value = "1";
                            layoutTable_8[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchaltEKABTo1", "???");
                            // The value column shows the count through FormatToThousand, while the
                            // share and the bar use the raw field value.
                            layoutTable_8[1, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value);
                            layoutTable_8[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value / sumShifts);
                            // Example: counts of 500, 300, 150 and 50 add up to 1000. They give
                            // shares of 50, 30, 15 and 5 and bars of 100, 60, 30 and 10.
                            layoutTable_8[1, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[13].Value / sumShifts) + "' height='16' alt=''>";

                            layoutTable_8[2, 0].value = "2";
                            layoutTable_8[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt1To2", "???");
                            layoutTable_8[2, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value);
                            layoutTable_8[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value / sumShifts);
                            layoutTable_8[2, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[14].Value / sumShifts) + "' height='16' alt=''>";

                            layoutTable_8[3, 0].value = "3";
                            layoutTable_8[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt2To3", "???");
                            layoutTable_8[3, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value);
                            layoutTable_8[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value / sumShifts);
                            layoutTable_8[3, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[15].Value / sumShifts) + "' height='16' alt=''>";

                            layoutTable_8[4, 0].value = "4";
                            layoutTable_8[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt3To4", "???");
                            layoutTable_8[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value);
                            layoutTable_8[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value / sumShifts);
                            layoutTable_8[4, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[16].Value / sumShifts) + "' height='16' alt=''>";
                        }
                        else fillNotAvailable(layoutTable_8);
                    }
                    else fillNotAvailable(layoutTable_8);

                    // Styling comes after the branch, so both outcomes render in the bar table
                    // style.
                    formatBarTable(layoutTable_8);
                    #endregion


                    #region BD Data ID39
                    // Get the comments string from the BD file
                    string strHeadline_9 = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Lable", "???"));

                    // vertical table positions
                    HtmlTabField[,] layoutTable_9 = new HtmlTabField[7, 5];

                    // The ID39 table shows six brake counters from fields 53 to 58, so row n reads
                    // field n + 52. The label heading comes from RIO_Brakes.
                    layoutTable_9[0, 0].value = "N°";
                    layoutTable_9[0, 1].value = rm.GetString("RIO_Brakes");
                    layoutTable_9[0, 2].value = rm.GetString("RIO_Value");
                    layoutTable_9[0, 3].value = rm.GetString("RIO_Relative");
                    layoutTable_9[0, 4].value = rm.GetString("RIO_Bar");

                    // One invalid field among 53 to 58 replaces all six rows with placeholders.
                    if (fieldsValid(53, 58))
                    {
                        // Fields 53 to 58 inclusive give the six brake counters.
                        long sumBrakes = sumFields(53, 58);
                        if (sumBrakes > 0)
                        {
                            layoutTable_9[1, 0].value = "1";
                            layoutTable_9[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremse1G", "???");
                            // The value column is formatted with FormatToThousand like the other
                            // counter tables, while the share and the bar use the raw value.
                            layoutTable_9[1, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value);
                            layoutTable_9[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value / sumBrakes);
                            layoutTable_9[1, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[53].Value / sumBrakes) + "' height='16' alt=''>";

                            layoutTable_9[2, 0].value = "2";
                            layoutTable_9[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK1", "???");
                            layoutTable_9[2, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value);
                            layoutTable_9[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value / sumBrakes);
                            layoutTable_9[2, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[54].Value / sumBrakes) + "' height='16' alt=''>";

                            layoutTable_9[3, 0].value = "3";
                            layoutTable_9[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK2", "???");
                            layoutTable_9[3, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value);
                            layoutTable_9[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value / sumBrakes);
                            layoutTable_9[3, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[55].Value / sumBrakes) + "' height='16' alt=''>";

                            layoutTable_9[4, 0].value = "4";
                            layoutTable_9[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK3", "???");
                            layoutTable_9[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value);
                            layoutTable_9[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value / sumBrakes);
                            layoutTable_9[4, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[56].Value / sumBrakes) + "' height='16' alt=''>";

                            layoutTable_9[5, 0].value = "5";
                            layoutTable_9[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK4", "???");
                            layoutTable_9[5, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value);
                            layoutTable_9[5, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value / sumBrakes);
                            layoutTable_9[5, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[57].Value / sumBrakes) + "' height='16' alt=''>";

                            layoutTable_9[6, 0].value = "6";
                            // The row for the anzahlBremseFBAUS key is part of sumBrakes as well,
                            // so it counts toward the shares of rows 1 to 5.
                            layoutTable_9[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseFBAUS", "???");
                            layoutTable_9[6, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value);
                            layoutTable_9[6, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value / sumBrakes);
                            layoutTable_9[6, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[58].Value / sumBrakes) + "' height='16' alt=''>";
                        }
                        else fillNotAvailable(layoutTable_9);
                    }
                    else fillNotAvailable(layoutTable_9);

                    // Styling comes after the branch, so it covers both outcomes.
                    formatBarTable(layoutTable_9);
                    #endregion
                    #endregion


                    #region Service 31 RoutineControl 
                    #region Brake test
                    // vertical table positions
                    HtmlTabField[,] layoutTable_10 = new HtmlTabField[6, 5];
                    // Unlike the other headlines, this one is a literal. It is neither read from
                    // the BD file nor passed through GetCommentString.
                    string strHeadline_10_1 = "Bremsen Test";

                    // The brake test grid has six rows in all, one fewer than the ID39 grid,
                    // because it reads five fields. The headings are the same keys as in ID39.
                    layoutTable_10[0, 0].value = "N°";
                    layoutTable_10[0, 1].value = rm.GetString("RIO_Brakes");
                    layoutTable_10[0, 2].value = rm.GetString("RIO_Value");
                    layoutTable_10[0, 3].value = rm.GetString("RIO_Relative");
                    layoutTable_10[0, 4].value = rm.GetString("RIO_Bar");

                    // Fields 63 to 67 are checked and summed as one range, with the same
                    // all-or-nothing rule as the other bar tables.
                    if (fieldsValid(63, 67))
                    {
                        // Fields 63 to 67 inclusive give five rows, and the table has a header row
                        // plus five value rows.
                        long sumBrakeTest = sumFields(63, 67);
                        if (sumBrakeTest > 0)
                        {
                            layoutTable_10[1, 0].value = "1";
                            // The row labels are ID39 items, so rows 1 to 5 here carry the same
                            // texts as rows 1 to 5 of the ID39 table. The anzahlBremseFBAUS label
                            // has no row here.
                            layoutTable_10[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremse1G", "???");
                            // Row n reads field n + 62, so row 1 reads field 63 and row 5 reads
                            // field 67.
                            layoutTable_10[1, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[63].Value);
                            layoutTable_10[1, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[63].Value / sumBrakeTest);
                            layoutTable_10[1, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[63].Value / sumBrakeTest) + "' height='16' alt=''>";

                            layoutTable_10[2, 0].value = "2";
                            layoutTable_10[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK1", "???");
                            layoutTable_10[2, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[64].Value);
                            layoutTable_10[2, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[64].Value / sumBrakeTest);
                            layoutTable_10[2, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[64].Value / sumBrakeTest) + "' height='16' alt=''>";

                            layoutTable_10[3, 0].value = "3";
                            layoutTable_10[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK2", "???");
                            layoutTable_10[3, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[65].Value);
                            layoutTable_10[3, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[65].Value / sumBrakeTest);
                            layoutTable_10[3, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[65].Value / sumBrakeTest) + "' height='16' alt=''>";

                            layoutTable_10[4, 0].value = "4";
                            layoutTable_10[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK3", "???");
                            layoutTable_10[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[66].Value);
                            layoutTable_10[4, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[66].Value / sumBrakeTest);
                            layoutTable_10[4, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[66].Value / sumBrakeTest) + "' height='16' alt=''>";

                            layoutTable_10[5, 0].value = "5";
                            layoutTable_10[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK4", "???");
                            layoutTable_10[5, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.E200RuntimeData.DataFields[67].Value);
                            layoutTable_10[5, 3].value = RuntimeHelpers.GetIntToProzent(100d * dataObject.RuntimeData.E200RuntimeData.DataFields[67].Value / sumBrakeTest);
                            layoutTable_10[5, 4].value = "<img src='../images/BarBlue.png' width='" + 2 * (100L * dataObject.RuntimeData.E200RuntimeData.DataFields[67].Value / sumBrakeTest) + "' height='16' alt=''>";
                        }
                        else fillNotAvailable(layoutTable_10);
                    }
                    else fillNotAvailable(layoutTable_10);

                    // Styling comes after the branch, so both outcomes get the bar table formats.
                    formatBarTable(layoutTable_10);
                    #endregion
                    #endregion

                    // Sections are appended in this order, and the page shows them in the same
                    // order.
                    strHTMLBody += "<br>" + strHeadline_1 + "<br>" + HTMLWriter.Table(layoutTable_1, 0, 0, 100, true).ToString();
                    // Every table is rendered with the same HTMLWriter.Table arguments, so
                    // differences between sections come from the cell formats set above.
                    strHTMLBody += "<br>" + strHeadline_2 + "<br>" + HTMLWriter.Table(layoutTable_2, 0, 0, 100, true).ToString();

                    // The bar tables follow in the order ID37, ID35, ID36, ID33, ID34, ID39, which
                    // is not the order of their field ranges.
                    strHTMLBody += "<br>" + strHeadline_4 + "<br>" + HTMLWriter.Table(layoutTable_4, 0, 0, 100, true).ToString();
                    strHTMLBody += "<br>" + strHeadline_5 + "<br>" + HTMLWriter.Table(layoutTable_5, 0, 0, 100, true).ToString();
                    strHTMLBody += "<br>" + strHeadline_6 + "<br>" + HTMLWriter.Table(layoutTable_6, 0, 0, 100, true).ToString();
                    strHTMLBody += "<br>" + strHeadline_7 + "<br>" + HTMLWriter.Table(layoutTable_7, 0, 0, 100, true).ToString();
                    strHTMLBody += "<br>" + strHeadline_8 + "<br>" + HTMLWriter.Table(layoutTable_8, 0, 0, 100, true).ToString();
                    strHTMLBody += "<br>" + strHeadline_9 + "<br>" + HTMLWriter.Table(layoutTable_9, 0, 0, 100, true).ToString();

                    // The brake test section comes last, right after the ID39 table whose labels
                    // it shares.
                    strHTMLBody += "<br>" + strHeadline_10_1 + "<br>" + HTMLWriter.Table(layoutTable_10, 0, 0, 100, true).ToString();

                    // The page file is written only after every table has been built, so an
                    // exception in any section leaves no page on disk for this call.
                    WriteHTMLPage(fileName, strHTMLBody);

                    // The page info is built only after WriteHTMLPage returns, so a non-null
                    // result means the write call finished without throwing.
                    RuntimePageInfo runtimePage = new RuntimePageInfo();
                    // These fields identify the link to this page for the caller.
                    runtimePage.fieldKey = 1;
                    // The display name comes from the resource key BD_E200, so it follows rm's
                    // language and not the BD file.
                    runtimePage.fieldName = rm.GetString("BD_E200");
                    // This is set on every path that reaches this point, so the page is marked
                    // released even when every bar table shows placeholders.
                    runtimePage.IsReleased = true;
                    // Only the file name is stored here. fileName holds the full path of the same
                    // file under strPathHTMLReport.
                    runtimePage.Link = "Runtime_ID_E200.htm";

                    return runtimePage;
                }
                else return null;
            }
            catch (Exception e)
            {
                // Any exception is logged and turned into a null result, the same result as
                // invalid data.
                objLogger.Log(e);
                // Logging comes first, so the exception is recorded before the null result
                // discards it.
                return null;
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
