using System.Collections.Generic;

namespace VALLAREX.BasicApplicationLayer.IO.HTML
{
    /// <summary>
    /// Rows StartRow to EndRow of a table, written as one tbody with the id ID so a script can
    /// hide and show them together.
    /// </summary>
    public class HTMLTableBodyArea
    {
        public int StartRow { get; set; }
        public int EndRow { get; set; }
        public string ID { get; set; }
    }

    /// <summary>
    /// The column spans of one table row.
    /// </summary>
    public class HTMLTabRowMerger
    {
        public int Row { get; set; }
        public List<HTMLTabRowMergerColSpanner> SpanningInfo { get; set; } = new List<HTMLTabRowMergerColSpanner>();
    }

    /// <summary>
    /// One column span: the cell in ColumnNumber covers Spanning columns.
    /// </summary>
    public class HTMLTabRowMergerColSpanner
    {
        public int ColumnNumber { get; set; }
        public int Spanning { get; set; }
    }

    /// <summary>
    /// One tab of a tab bar written by HTMLWriter.TabControl.
    /// </summary>
    public class HTMLTabPage
    {
        public string Name { get; set; } = "";
        /// <summary>Page the tab opens, or the script call it runs (TabControl with scripts).</summary>
        public string Link { get; set; } = "";
        /// <summary>Id of the tab's cell, for scripts that switch the tabs.</summary>
        public string ID { get; set; } = "";
        /// <summary>The tab shown as selected.</summary>
        public bool Current { get; set; }
    }

    /// <summary>
    /// A block with a header line that opens and closes its content (HTMLWriter.DivBlockTableStyle).
    /// </summary>
    public class HTMLDivBlock
    {
        public string BasicID { get; set; } = "";
        public string Name { get; set; } = "";
        public bool IsOpen { get; set; }
        public string TextHeaderLinkZeile { get; set; } = "";
        public string FilenameIconOpen { get; set; } = "";
        public string FilenameIconClose { get; set; } = "";
        public string HTMLContent { get; set; } = "";
    }
}
