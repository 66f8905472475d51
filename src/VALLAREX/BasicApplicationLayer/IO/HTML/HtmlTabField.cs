namespace VALLAREX.BasicApplicationLayer.IO.HTML
{
    /// <summary>
    /// Look of one table cell: alignment, CSS class and width (in percent of the table when
    /// prozent is set, in pixels otherwise; 0 or less leaves the width open).
    /// </summary>
    public struct HtmlTabFieldFormat
    {
        public Alignment align;
        public Valignment valign;
        public HtmlStyle classe;
        public int width;
        public bool prozent;
    }

    /// <summary>
    /// One cell of a table written by HTMLWriter.Table: its text (HTML) and its format.
    /// </summary>
    public struct HtmlTabField
    {
        public string value;
        public HtmlTabFieldFormat format;
    }

    /// <summary>
    /// Joins NumberOfCells cells of a row, from column startpos on, into one cell (colspan).
    /// </summary>
    public struct HtmlTabMergeRow
    {
        public int row;
        public int startpos;
        public int NumberOfCells;
    }

    /// <summary>
    /// A row written as given (rowcode holds the cells' HTML) instead of the table row of the same
    /// index.
    /// </summary>
    public struct HtmlTabSpecialRow
    {
        public int row;
        public string rowcode;
    }
}
