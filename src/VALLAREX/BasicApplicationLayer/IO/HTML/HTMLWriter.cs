/*
 * Turns report content into HTML text. The small methods each return one tag as a string, and
 * callers join them in document order. Table, TabControl, DivBlockTableStyle and CreateMessage
 * build whole blocks in a StringBuilder or HTMLString. Every table overload goes through
 * WriteTable, which first marks column spans in a grid and then writes the rows, each cell through
 * Cell with its class, inline CellStyles look and alignment attributes. Texts, links and values go
 * into the markup exactly as passed. TagFrameset and TagFrame share a per-thread frame counter, so
 * a report's frameset and its frames must be written in order on one thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace VALLAREX.BasicApplicationLayer.IO.HTML
{
    /// <summary>
    /// Builds the HTML of the report pages: single tags, tables from HtmlTabField arrays, tab bars,
    /// opening blocks and messages.
    /// </summary>
    public static class HTMLWriter
    {
        #region Styles

        // Look of the CSS classes used by the cell formats in Defines.Constant. They are written
        // inline so that a cell keeps its colours and font without a style sheet.
        private static readonly Dictionary<HtmlStyle, string> CellStyles = new Dictionary<HtmlStyle, string>
        {
            { HtmlStyle.TableValue, "background-color:#F0F0F8;font-family:Arial;font-size:10pt;" },
            { HtmlStyle.TableLabel, "background-color:#DCDCEE;font-family:Arial;font-size:10pt;font-weight:bold;" },
            { HtmlStyle.CellComment, "background-color:#E7E7F3;font-family:Arial;font-size:9pt;font-style:italic;" },
            { HtmlStyle.TableHeader, "background-color:#C2C2E0;font-family:Arial;font-size:10pt;font-weight:bold;" },
            { HtmlStyle.HeaderBlue, "background-color:#2D4275;color:#FFFFFF;font-family:Arial;font-size:10pt;font-weight:bold;" },
            { HtmlStyle.Lite, "background-color:#E7E7F3;font-family:Arial;font-size:10pt;font-weight:bold;" },
            { HtmlStyle.Red, "background-color:#FF8080;font-family:Arial;font-size:10pt;font-weight:bold;" },
            { HtmlStyle.red, "background-color:#FF8080;font-family:Arial;font-size:10pt;" },
            { HtmlStyle.Warning, "background-color:#FFFF80;font-family:Arial;font-size:10pt;font-weight:bold;" },
            { HtmlStyle.Low, "background-color:#FFFF80;font-family:Arial;font-size:10pt;" },
            { HtmlStyle.db_value, "background-color:#FFFFFF;font-family:Arial;font-size:10pt;" },
            { HtmlStyle.Result, "background-color:#FFFFFF;font-family:Arial;font-size:10pt;font-weight:bold;" },
        };

        /// <summary>
        /// Builds the class attribute, or nothing. TableLabel | Margin gives class="TableLabel
        /// Margin" and None | Margin gives class="Margin". Margin alone is treated as a plain class
        /// and also gives class="Margin".
        /// </summary>
        private static string ClassAttribute(HtmlStyle style)
        {
            // Margin is a modifier that the callers add to another class with "|".
            bool margin = style != HtmlStyle.Margin && (style & HtmlStyle.Margin) == HtmlStyle.Margin;
            // The modifier bit is stripped first so that main.ToString() yields the member name;
            // HtmlStyle is not a flags enum, so a combined value would print as a number.
            HtmlStyle main = margin ? style & ~HtmlStyle.Margin : style;
            // The four no-class members are separate values, not aliases, so each is tested on its
            // own.
            if (main == HtmlStyle.None || main == HtmlStyle.NONE || main == HtmlStyle.none || main == HtmlStyle.NoStyle)
                return margin ? " class=\"Margin\"" : "";
            return " class=\"" + main.ToString() + (margin ? " Margin" : "") + "\"";
        }

        /// <summary>
        /// Inline CSS for a tag: the CellStyles entry for the exact style, followed by more. The
        /// lookup uses the whole value, so a style carrying the Margin bit, or one not in
        /// CellStyles, contributes nothing. When both parts are empty, no style attribute is
        /// written at all.
        /// </summary>
        private static string StyleAttribute(HtmlStyle style, string more)
        {
            string css;
            if (!CellStyles.TryGetValue(style, out css))
                css = "";
            // Appending more after the entry lets the caller's declarations override the class
            // look, because in an inline style the later declaration of a property wins.
            css += more;
            return css.Length > 0 ? " style=\"" + css + "\"" : "";
        }

        /// <summary>
        /// Only the four horizontal members give a value; None, Top, Universal and topBORl give an
        /// empty string. Spelling aliases such as left, c or AlignRight share their member's value
        /// and land in the same case.
        /// </summary>
        private static string AlignValue(Alignment align)
        {
            switch (align)
            {
                case Alignment.Left: return "left";
                case Alignment.Center: return "center";
                case Alignment.Right: return "right";
                case Alignment.Justified: return "justify";
                default: return "";
            }
        }

        /// <summary>
        /// Leaves the attribute out entirely when the alignment has no horizontal value.
        /// </summary>
        private static string AlignAttribute(Alignment align)
        {
            string value = AlignValue(align);
            return value.Length > 0 ? " align=\"" + value + "\"" : "";
        }

        /// <summary>
        /// topBORl and bottomBORl write top and bottom, and None writes nothing. Aliases such as
        /// vcenter or m share Middle's value and give middle.
        /// </summary>
        private static string ValignAttribute(Valignment valign)
        {
            switch (valign)
            {
                case Valignment.Top: return " valign=\"top\"";
                case Valignment.Middle: return " valign=\"middle\"";
                case Valignment.Baseline: return " valign=\"baseline\"";
                case Valignment.topBORl: return " valign=\"top\"";
                case Valignment.bottomBORl: return " valign=\"bottom\"";
                default: return "";
            }
        }

        /// <summary>
        /// Blank and blank become _blank. Every other member is written under its own name, so
        /// Target._self gives _self and Target.main gives main.
        /// </summary>
        private static string TargetName(Target target)
        {
            if (target == Target.Blank || target == Target.blank)
                return "_blank";
            return target.ToString();
        }

        /// <summary>
        /// Writes red, green and blue as two hex digits each and drops the alpha channel:
        /// Color.FromArgb(255, 10, 200) gives #FF0AC8.
        /// </summary>
        private static string ColorValue(Color color)
        {
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        /// <summary>
        /// 80 with percent gives 80%, and without it gives 80, which the browser reads as pixels.
        /// </summary>
        private static string WidthValue(int width, bool percent)
        {
            return width.ToString() + (percent ? "%" : "");
        }

        #endregion

        #region Document

        public static string Doctype()
        {
            return "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\">";
        }

        public static string TagHtml() { return "<html>"; }
        public static string TagHtmlEnde() { return "</html>"; }
        /// <summary>
        /// Declares the page as UTF-8, so the finished text has to be saved in that encoding for
        /// the declaration to hold.
        /// </summary>
        public static string TagHead() { return "<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">"; }
        public static string TagHeadEnd() { return "</head>"; }

        public static string TagTitle(string title)
        {
            return "<title>" + title + "</title>";
        }

        public static string TagBody()
        {
            return "<body>";
        }

        /// <summary>Body with a background colour and a margin in pixels.</summary>
        public static string TagBody(Color background, int margin)
        {
            // The one margin value goes into leftmargin, topmargin and a CSS margin, so margin 5
            // writes 5 twice and margin:5px once.
            return "<body bgcolor=\"" + ColorValue(background) + "\" leftmargin=\"" + margin + "\" topmargin=\"" + margin
                + "\" style=\"margin:" + margin + "px\">";
        }

        public static string TagBodyEnd() { return "</body>"; }

        /// <summary>Writes the given HTML code as it is.</summary>
        public static string Text(string text)
        {
            return text;
        }

        public static string TagBR() { return "<br>"; }

        public static string TagP(HtmlStyle style)
        {
            return "<p" + ClassAttribute(style) + ">";
        }

        public static string TagPEnd() { return "</p>"; }

        public static string TagFontEnde() { return "</font>"; }

        #endregion

        #region Frames

        /// <summary>Frames written since a report's "ReportingFrameSet" opened (0 outside one): its
        /// second frame, the one that shows the pages, is named RECHTS, the frame the menus' links open in.</summary>
        [ThreadStatic]
        private static int framesOfReportingSet;

        /// <summary>Frameset of a left frame of the given width and a right frame with the rest.</summary>
        public static string TagFrameset(int leftWidth, int border, string name)
        {
            // Every frameset resets the counter. Only one named ReportingFrameSet starts it at 1,
            // which makes the second TagFrame after it the RECHTS frame; a frameset with any other
            // name switches the naming off.
            framesOfReportingSet = name == "ReportingFrameSet" ? 1 : 0;
            return "<frameset cols=\"" + leftWidth + ",*\" border=\"" + border + "\" frameborder=\"" + (border > 0 ? "1" : "0")
                + "\" framespacing=\"" + border + "\" name=\"" + name + "\">";
        }

        public static string TagFrameset(int leftWidth, string name)
        {
            return TagFrameset(leftWidth, 0, name);
        }

        /// <summary>Frame showing a page; the frame is named after the target, or RECHTS as a report's page frame.</summary>
        public static string TagFrame(string source, Target target)
        {
            // Trace after TagFrameset(..., "ReportingFrameSet"): the first frame sees 1, takes its
            // target name and moves the counter to 2. The second sees 2, is named RECHTS and moves
            // it to 3. Any further frame takes its target name again. Outside such a set the
            // counter stays 0 and is never advanced.
            string name = framesOfReportingSet == 2 ? "RECHTS" : TargetName(target);
            if (framesOfReportingSet > 0)
                framesOfReportingSet++;
            return "<frame src=\"" + source + "\" name=\"" + name + "\">";
        }

        /// <summary>Frame with its own id and background colour.</summary>
        public static string TagFrame(string source, Target target, string id, string backgroundColor)
        {
            // This overload neither reads nor advances the frame counter, so a frame written with
            // it inside a reporting set does not count toward the RECHTS position.
            return "<frame src=\"" + source + "\" name=\"" + TargetName(target) + "\" id=\"" + id
                + "\" style=\"background-color:" + backgroundColor + "\">";
        }

        public static string TagNoFrame(string text)
        {
            // The text sits in its own body inside noframes and is shown only by browsers that do
            // not display the frames.
            return "<noframes><body>" + text + "</body></noframes>";
        }

        #endregion

        #region Links and images

        public static string TagImg(string source)
        {
            return "<img src=\"" + source + "\" border=\"0\">";
        }

        public static string TagImg(string source, string alternative)
        {
            // The alternative text is written as both alt and title, so it also serves as the tool
            // tip.
            return "<img src=\"" + source + "\" alt=\"" + alternative + "\" title=\"" + alternative + "\" border=\"0\">";
        }

        /// <summary>Anchor named name around a text.</summary>
        public static string TagName(string name, HtmlStyle style, string text)
        {
            return "<a name=\"" + name + "\"" + ClassAttribute(style) + ">" + text + "</a>";
        }

        /// <summary>Image link: the image opens the link, the text is its tool tip.</summary>
        public static string TagLink(string link, string imageSource, string text, int border)
        {
            // This overload always opens the link in a new window; border sets the image border.
            return "<a href=\"" + link + "\" target=\"_blank\"><img src=\"" + imageSource + "\" alt=\"" + text + "\" title=\"" + text
                + "\" border=\"" + border + "\"></a>";
        }

        /// <summary>Image link that opens in the target frame; the text is its tool tip.</summary>
        public static string TagLink(string link, string imageSource, string text, Target target)
        {
            // Builds the image tag and hands it to the content overload, so the image has no
            // border and the link opens in the target's frame name.
            return TagLink(link, "<img src=\"" + imageSource + "\" alt=\"" + text + "\" title=\"" + text + "\" border=\"0\">", target);
        }

        /// <summary>Link showing the given HTML (text or image) that opens in the target frame.</summary>
        public static string TagLink(string link, string content, Target target)
        {
            return "<a href=\"" + link + "\" target=\"" + TargetName(target) + "\">" + content + "</a>";
        }

        #endregion

        #region Table tags

        public static string TagTable()
        {
            return "<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\">";
        }

        /// <summary>Table of the given width in percent; spacing is left out when negative.</summary>
        public static string TagTable(int widthPercent, int cellspacing)
        {
            // A negative cellspacing leaves the attribute out, so the browser's default spacing
            // applies.
            return "<table width=\"" + widthPercent + "%\" border=\"0\" cellpadding=\"0\""
                + (cellspacing >= 0 ? " cellspacing=\"" + cellspacing + "\"" : "") + ">";
        }

        /// <summary>Table of the given width in pixels (none when negative).</summary>
        public static string TagTable(int width, int border, int cellpadding, int cellspacing)
        {
            // The width is written without a unit and so counts as pixels; cellpadding and
            // cellspacing are always written.
            return "<table" + (width >= 0 ? " width=\"" + width + "\"" : "") + " border=\"" + border + "\" cellpadding=\""
                + cellpadding + "\" cellspacing=\"" + cellspacing + "\">";
        }

        public static string TagTable(int width, bool percent, int border, int cellpadding, int cellspacing)
        {
            return "<table width=\"" + WidthValue(width, percent) + "\" border=\"" + border + "\" cellpadding=\"" + cellpadding
                + "\" cellspacing=\"" + cellspacing + "\">";
        }

        public static string TagTable(int width, bool percent, int height, bool heightPercent, int border, int cellpadding, int cellspacing)
        {
            return "<table width=\"" + WidthValue(width, percent) + "\" height=\"" + WidthValue(height, heightPercent) + "\" border=\""
                + border + "\" cellpadding=\"" + cellpadding + "\" cellspacing=\"" + cellspacing + "\">";
        }

        public static string TagTableEnd() { return "</table>"; }

        public static string TagColgroup(int columns, int width)
        {
            // All spanned columns get the same pixel width.
            return "<colgroup span=\"" + columns + "\" width=\"" + width + "\"></colgroup>";
        }

        public static string TagTableTR() { return "<tr>"; }

        public static string TagTableTR(Alignment align)
        {
            // Top is a vertical value inside Alignment, so it is written as valign; every other
            // member goes through AlignAttribute.
            if (align == Alignment.Top)
                return "<tr valign=\"top\">";
            return "<tr" + AlignAttribute(align) + ">";
        }

        public static string TagTableTR(Alignment align, Valignment valign)
        {
            return "<tr" + AlignAttribute(align) + ValignAttribute(valign) + ">";
        }

        public static string TagTableTREnd() { return "</tr>"; }

        public static string TagTableTD() { return "<td>"; }

        public static string TagTableTD(int width)
        {
            return "<td width=\"" + width + "\">";
        }

        public static string TagTableTD(HtmlStyle style)
        {
            return "<td" + ClassAttribute(style) + StyleAttribute(style, "") + ">";
        }

        public static string TagTableTD(HtmlStyle style, int width)
        {
            return "<td" + ClassAttribute(style) + StyleAttribute(style, "") + " width=\"" + width + "\">";
        }

        public static string TagTableTD(Alignment align, Valignment valign, HtmlStyle style)
        {
            return "<td" + AlignAttribute(align) + ValignAttribute(valign) + ClassAttribute(style) + StyleAttribute(style, "") + ">";
        }

        /// <summary>Cell with a background colour and a width in pixels; nowrap keeps its text on one line.</summary>
        public static string TagTableTD(Color background, int width, bool nowrap)
        {
            return "<td bgcolor=\"" + ColorValue(background) + "\" width=\"" + width + "\"" + (nowrap ? " nowrap" : "") + ">";
        }

        public static string TagTableTD(Color background, int width, int height, Valignment valign, bool nowrap)
        {
            return "<td bgcolor=\"" + ColorValue(background) + "\" width=\"" + width + "\" height=\"" + height + "\""
                + ValignAttribute(valign) + (nowrap ? " nowrap" : "") + ">";
        }

        public static string TagTableTDEnd() { return "</td>"; }

        #endregion

        #region Table from fields

        public static StringBuilder Table(HtmlTabField[,] fields)
        {
            // Defaults shared by the short overloads: no border, padding 0, full width in percent,
            // and no spans, body areas or special rows. Column width, padding, spacing and row
            // height are -1, so WriteTable leaves them out.
            return WriteTable(fields, 0, 0, 100, true, null, null, null, null, -1, -1, -1, -1, null);
        }

        /// <summary>Table with an id (for scripts), full width.</summary>
        public static StringBuilder Table(HtmlTabField[,] fields, string id)
        {
            return WriteTable(fields, 0, 0, 100, true, null, null, null, null, -1, -1, -1, -1, id);
        }

        /// <summary>
        /// Table of the fields: border, cell padding, width (percent or pixels).
        /// </summary>
        public static StringBuilder Table(this HtmlTabField[,] fields, int border, int cellpadding, int width, bool percent)
        {
            // Declared as an extension, so it can be called as fields.Table(border, cellpadding,
            // width, percent).
            return WriteTable(fields, border, cellpadding, width, percent, null, null, null, null, -1, -1, -1, -1, null);
        }

        public static StringBuilder Table(HtmlTabField[,] fields, int border, int cellpadding, int width, bool percent, HtmlTabMergeRow[] mergeRows)
        {
            return WriteTable(fields, border, cellpadding, width, percent, mergeRows, null, null, null, -1, -1, -1, -1, null);
        }

        public static StringBuilder Table(HtmlTabField[,] fields, int border, int cellpadding, int width, bool percent, HtmlTabMergeRow[] mergeRows, List<HTMLTableBodyArea> bodyAreas)
        {
            return WriteTable(fields, border, cellpadding, width, percent, mergeRows, null, bodyAreas, null, -1, -1, -1, -1, null);
        }

        /// <summary>
        /// Table with a width for every column (percent of the table), cell padding, cell spacing
        /// and row height in pixels; a negative value leaves the attribute out.
        /// </summary>
        public static StringBuilder Table(HtmlTabField[,] fields, int border, int cellpadding, int width, bool percent,
            int columnWidth, int padding, int spacing, int rowHeight)
        {
            return WriteTable(fields, border, cellpadding, width, percent, null, null, null, null, columnWidth, padding, spacing, rowHeight, null);
        }

        public static StringBuilder Table(HtmlTabField[,] fields, int border, int cellpadding, int width, bool percent,
            int columnWidth, int padding, int spacing, int rowHeight, HtmlTabSpecialRow[] specialRows)
        {
            return WriteTable(fields, border, cellpadding, width, percent, null, null, null, specialRows, columnWidth, padding, spacing, rowHeight, null);
        }

        /// <summary>As above, with merged cells and a border when showBorder is set.</summary>
        public static StringBuilder Table(HtmlTabField[,] fields, int border, int cellpadding, int width, bool percent, HtmlTabMergeRow[] mergeRows,
            int columnWidth, int padding, int spacing, int rowHeight, bool showBorder)
        {
            // showBorder raises the border to at least 1, and a larger border is kept. Without it,
            // the given border is used as is, even 0.
            return WriteTable(fields, showBorder ? Math.Max(border, 1) : border, cellpadding, width, percent, mergeRows, null, null, null,
                columnWidth, padding, spacing, rowHeight, null);
        }

        public static StringBuilder Table(HtmlTabField[,] fields, int border, int cellpadding, int width, bool percent, List<HTMLTabRowMerger> mergers,
            int columnWidth, int padding, int spacing, int rowHeight, bool showBorder)
        {
            // Same as the HtmlTabMergeRow overload, except that the spans come from
            // HTMLTabRowMerger entries, each of which can hold several spans for its row.
            return WriteTable(fields, showBorder ? Math.Max(border, 1) : border, cellpadding, width, percent, null, mergers, null, null,
                columnWidth, padding, spacing, rowHeight, null);
        }

        /// <summary>
        /// Works in two passes. The span grid first decides, for each cell, whether it is written
        /// and with which colspan; then each row is written, with its body-area tags around it. A
        /// null array gives an empty builder; the row and column counts come from the array's two
        /// dimensions.
        /// </summary>
        private static StringBuilder WriteTable(HtmlTabField[,] fields, int border, int cellpadding, int width, bool percent,
            HtmlTabMergeRow[] mergeRows, List<HTMLTabRowMerger> mergers, List<HTMLTableBodyArea> bodyAreas, HtmlTabSpecialRow[] specialRows,
            int columnWidth, int padding, int spacing, int rowHeight, string id)
        {
            StringBuilder sb = new StringBuilder();
            if (fields == null)
                return sb;
            int rows = fields.GetLength(0);
            int cols = fields.GetLength(1);

            // colspan per cell: 0 = cell covered by a span to its left, n = cell spans n columns
            int[,] span = new int[rows, cols];
            // Every cell starts as a single column, so rows without spans write all of their
            // fields.
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < cols; c++)
                    span[r, c] = 1;
            // Spans are applied in order, HtmlTabMergeRow entries before HTMLTabRowMerger ones; a
            // later span on the same start cell replaces the earlier count.
            if (mergeRows != null)
                foreach (HtmlTabMergeRow merge in mergeRows)
                    SetSpan(span, merge.row, merge.startpos, merge.NumberOfCells);
            if (mergers != null)
                foreach (HTMLTabRowMerger merger in mergers)
                    foreach (HTMLTabRowMergerColSpanner spanner in merger.SpanningInfo)
                        SetSpan(span, merger.Row, spanner.ColumnNumber, spanner.Spanning);

            sb.Append("<table");
            if (!string.IsNullOrEmpty(id))
                sb.Append(" id=\"" + id + "\"");
            // A width of zero or below writes no width attribute.
            if (width > 0)
                sb.Append(" width=\"" + WidthValue(width, percent) + "\"");
            sb.Append(" border=\"" + border + "\"");
            // A padding of zero or more takes precedence over cellpadding, and -1 falls back to
            // cellpadding. Spacing has no fallback: -1 becomes 0.
            sb.Append(" cellpadding=\"" + (padding >= 0 ? padding : cellpadding) + "\"");
            sb.Append(" cellspacing=\"" + (spacing >= 0 ? spacing : 0) + "\"");
            sb.Append(">\r\n");

            for (int r = 0; r < rows; r++)
            {
                // A tbody opens before the row equal to an area's StartRow and closes after the
                // row equal to its EndRow. An area whose StartRow and EndRow both lie outside the
                // table writes neither tag.
                if (bodyAreas != null)
                    foreach (HTMLTableBodyArea area in bodyAreas)
                        if (area.StartRow == r)
                            sb.Append("<tbody id=\"" + area.ID + "\">\r\n");

                string special = null;
                // When several special rows name the same row, the last one in the array wins.
                if (specialRows != null)
                    foreach (HtmlTabSpecialRow specialRow in specialRows)
                        if (specialRow.row == r)
                            special = specialRow.rowcode;

                sb.Append(rowHeight > 0 ? "<tr height=\"" + rowHeight + "\">" : "<tr>");
                // A special row's code replaces all of that row's fields and is written inside the
                // tr as it is, so it has to bring its own td cells.
                if (special != null)
                {
                    sb.Append(special);
                }
                else
                {
                    for (int c = 0; c < cols; c++)
                    {
                        // Cells covered by a span to their left are skipped, and their field
                        // values are never written.
                        if (span[r, c] == 0)
                            continue;
                        sb.Append(Cell(fields[r, c], span[r, c], columnWidth));
                    }
                }
                sb.Append("</tr>\r\n");

                if (bodyAreas != null)
                    foreach (HTMLTableBodyArea area in bodyAreas)
                        if (area.EndRow == r)
                            sb.Append("</tbody>\r\n");
            }
            sb.Append("</table>\r\n");
            return sb;
        }

        /// <summary>
        /// Sets the span for one start cell. Rows or starts outside the grid, and counts below 2,
        /// are ignored. A span past the right edge is cut: with 5 columns, start 3 and count 4 give
        /// end 5, so span 2 at column 3 and 0 at column 4.
        /// </summary>
        private static void SetSpan(int[,] span, int row, int start, int count)
        {
            int rows = span.GetLength(0);
            int cols = span.GetLength(1);
            if (row < 0 || row >= rows || start < 0 || start >= cols || count < 2)
                return;
            int end = Math.Min(start + count, cols);
            span[row, start] = end - start;
            for (int c = start + 1; c < end; c++)
                span[row, c] = 0;
        }

        private static string Cell(HtmlTabField field, int colspan, int columnWidth)
        {
            StringBuilder td = new StringBuilder("<td");
            // A colspan of 1 writes no attribute.
            if (colspan > 1)
                td.Append(" colspan=\"" + colspan + "\"");
            td.Append(AlignAttribute(field.format.align));
            td.Append(ValignAttribute(field.format.valign));
            // The field's own width comes first, in pixels or in percent as format.prozent says.
            // The table-wide columnWidth applies, as a percent, only to unspanned cells that have
            // no width of their own.
            if (field.format.width > 0)
                td.Append(" width=\"" + WidthValue(field.format.width, field.format.prozent) + "\"");
            else if (columnWidth > 0 && colspan == 1)
                td.Append(" width=\"" + columnWidth + "%\"");
            td.Append(ClassAttribute(field.format.classe));
            td.Append(StyleAttribute(field.format.classe, ""));
            td.Append(">");
            // A null or empty value becomes &nbsp;, so every written cell has content.
            td.Append(string.IsNullOrEmpty(field.value) ? "&nbsp;" : field.value);
            td.Append("</td>");
            return td.ToString();
        }

        #endregion

        #region Composed blocks

        /// <summary>Tab bar: one cell per tab, the current tab highlighted and not linked.</summary>
        public static StringBuilder TabControl(List<HTMLTabPage> tabPages)
        {
            return TabControl(tabPages, false);
        }

        /// <summary>
        /// Tab bar; with scriptLinks the tabs run the script call in their Link instead of opening
        /// a page, and every tab stays clickable.
        /// </summary>
        public static StringBuilder TabControl(List<HTMLTabPage> tabPages, bool scriptLinks)
        {
            const string currentStyle = "background-color:#2D4275;color:#FFFFFF;font-family:Arial;font-size:10pt;font-weight:bold;";
            const string otherStyle = "background-color:#C2C2E0;font-family:Arial;font-size:10pt;";
            StringBuilder sb = new StringBuilder();
            sb.Append("<table border=\"0\" cellpadding=\"4\" cellspacing=\"2\"><tr>");
            // Tabs are written in list order, one cell each. Several tabs may be marked Current,
            // and each of them gets the current style.
            foreach (HTMLTabPage page in tabPages)
            {
                // An empty ID writes no id attribute, so scripts can address only the tabs that
                // were given an ID.
                string id = string.IsNullOrEmpty(page.ID) ? "" : " id=\"" + page.ID + "\"";
                sb.Append("<td" + id + " style=\"" + (page.Current ? currentStyle : otherStyle) + "\">");
                // With script links, the onclick runs Link and then returns false, which keeps the
                // href "#" from moving the page; a Current tab stays clickable. Without scripts,
                // the Current tab is plain text and the others are ordinary links to Link.
                if (scriptLinks)
                    sb.Append("<a href=\"#\" onclick=\"" + page.Link + "; return false;\">" + page.Name + "</a>");
                else if (page.Current)
                    sb.Append(page.Name);
                else
                    sb.Append("<a href=\"" + page.Link + "\">" + page.Name + "</a>");
                sb.Append("</td>");
            }
            sb.Append("</tr></table>\r\n");
            return sb;
        }

        /// <summary>
        /// Block with a header line; a click on the header opens or closes the content.
        /// </summary>
        public static StringBuilder DivBlockTableStyle(HTMLDivBlock block)
        {
            // All element ids derive from BasicID: for "Box" the content div is Box_Content and
            // the icon is Box_Icon. BasicID therefore has to be unique on the page for the script
            // to find the right block.
            string contentId = block.BasicID + "_Content";
            string iconId = block.BasicID + "_Icon";
            string iconOpen = "File:///" + block.FilenameIconOpen;
            string iconClose = "File:///" + block.FilenameIconClose;
            // The toggle script sits in a double-quoted onclick attribute, so it uses
            // single-quoted JavaScript strings. Inside them a backslash starts an escape, hence
            // the doubling: C:\x\a.png is written as C:\\x\\a.png in the script, while the img src
            // keeps single backslashes. The script flips display between none and block, swaps the
            // icon to match, and returns false so the href "#" does not jump.
            string script = "var d=document.getElementById('" + contentId + "');var i=document.getElementById('" + iconId + "');"
                + "if(d.style.display=='none'){d.style.display='block';i.src='" + iconOpen.Replace("\\", "\\\\") + "';}"
                + "else{d.style.display='none';i.src='" + iconClose.Replace("\\", "\\\\") + "';}return false;";

            StringBuilder sb = new StringBuilder();
            sb.Append("<div id=\"" + block.BasicID + "\">\r\n");
            sb.Append("<table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\"><tr>");
            sb.Append("<td style=\"background-color:#C2C2E0;font-family:Arial;font-size:10pt;font-weight:bold;\">");
            sb.Append("<a name=\"" + block.Name + "\" href=\"#\" onclick=\"" + script + "\">");
            // IsOpen sets only the starting state, that is, the icon shown and the content's
            // display; after that, the script alone switches them.
            sb.Append("<img id=\"" + iconId + "\" src=\"" + (block.IsOpen ? iconOpen : iconClose) + "\" border=\"0\"> ");
            sb.Append(block.TextHeaderLinkZeile + "</a></td></tr></table>\r\n");
            sb.Append("<div id=\"" + contentId + "\" style=\"display:" + (block.IsOpen ? "block" : "none") + "\">\r\n");
            // HTMLContent is inserted unchanged between the content div's tags.
            sb.Append(block.HTMLContent);
            sb.Append("\r\n</div>\r\n</div>\r\n");
            return sb;
        }

        /// <summary>Message line: the image (from the report's Images folder) beside the text.</summary>
        public static HTMLString CreateMessage(string message, string imageFilename, HtmlStyle style)
        {
            // Path.Combine throws on a null argument, hence the fallback for the file name; a null
            // name makes the image path the Images folder itself. PathReports is read at every
            // call.
            string image = "File:///" + Path.Combine(FileNameMapping.Instance.PathReports, "Images", imageFilename ?? "");
            StringBuilder sb = new StringBuilder();
            sb.Append("<table border=\"0\" cellpadding=\"4\" cellspacing=\"0\"><tr>");
            sb.Append("<td valign=\"middle\">" + TagImg(image) + "</td>");
            // The font CSS comes after the style's CellStyles entry and so overrides it:
            // CellComment's 9pt becomes 10pt, while its italic and background stay. With None, no
            // class is written and the style attribute holds only the font.
            sb.Append("<td valign=\"middle\"" + ClassAttribute(style) + StyleAttribute(style, "font-family:Arial;font-size:10pt;") + ">"
                + message + "</td>");
            sb.Append("</tr></table>\r\n");
            return new HTMLString(sb.ToString());
        }

        public static HTMLString CreateMessage(this string message, string imageFilename)
        {
            // Extension overload: "Saved".CreateMessage("ok.png") writes the message with no class
            // and only the default font.
            return CreateMessage(message, imageFilename, HtmlStyle.None);
        }

        #endregion
    }
}
