/*
 * Builds the HTML for the header of a service report page and returns it as strings that callers
 * embed in a larger page. Each public method fills a StringBuilder in the same way. It adds the
 * shared title bar from GetHeaderTitleCode (the reduced variant skips this), wraps a key/value
 * table from one of the private tab-code methods in a one-row layout table, and returns the text.
 * The key/value tables come in four shapes: dashes when there is no data, one record with a logo,
 * one record without a logo, and one logo block per record in a list. Image, help and language
 * settings are read once in the constructor and shared by every call. Each date cell is formatted
 * by briefly switching the current thread's culture.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Threading;

using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.Localization.Resources;


namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    /// <summary>
    /// Keeps no per-report state. The fields are set in the constructor and only read afterwards,
    /// so one instance can build headers for many reports in turn, and each call returns a new
    /// string.
    /// </summary>
    public class ReportPageHeaderGenerator
    {
        #region Member Variable
        /// <summary>
        /// Help folder prefix. GetHeaderTitleCode joins it directly to a file name without
        /// Path.Combine, so it must already end with any separator the file path needs.
        /// </summary>
        private string PathHelpSystem = "";
        private string PathImages;
        /// <summary>
        /// Language suffix added to the help page name, taken as the text form of the configured
        /// help description language.
        /// </summary>
        private string LanguageCodeHelpDesc = "";
        /// <summary>
        /// Reads localized strings from the Reporter resources. Here it supplies only the anchor
        /// name for the page title.
        /// </summary>
        private ResourceManager rm;
        #endregion // Member Variable
        #region Constructor
        /// <summary>
        /// Reads settings and paths once, when the object is built. A later change to the help
        /// language or the report paths is seen only by a new instance.
        /// </summary>
        public ReportPageHeaderGenerator()
        {
            // The base name must match the embedded resource name in the assembly that holds the
            // Reporter type. A mismatch shows only when GetString first runs, as a
            // MissingManifestResourceException.
            rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(VALLAREX.Localization.Resources.Reporter).Assembly);

            LanguageCodeHelpDesc = Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString();
            PathHelpSystem = FileNameMapping.Instance.PathHelpSystem;
            // Path.Combine adds the separator between the reports path and Images, unlike the help
            // page path, which is built later by plain concatenation.
            PathImages = Path.Combine(FileNameMapping.Instance.PathReports, "Images");
        }
        #endregion // Constructor
        #region Public Functions
        /// <summary>
        /// Handling empty header data
        /// </summary>
        /// <returns>string</returns>
        public string GetEmptyHeaderHTMLTab()
        {
            // Frame shared by the three full-header methods. It holds the title bar, then a
            // visible div with id HeaderBlock around a one-row table whose first cell carries the
            // key/value table, then a spacer cell, an empty cell, a horizontal rule and a line
            // break.
            StringBuilder HeaderCode = new StringBuilder("");

            // The title bar comes before the HeaderBlock div, not inside it. Hiding that div by
            // its id therefore leaves the title and its toggle link on screen.
            HeaderCode.Append(GetHeaderTitleCode());

            // open body Header Block
            HeaderCode.Append("<div id='HeaderBlock' style='display: block' >");

            // Table for Tab elements
            HeaderCode.Append("<table width='100%'>");
            HeaderCode.Append("<tr>");
            HeaderCode.Append("<td>");

            // Only this inner table differs among the three full-header methods. In this one every
            // value cell shows a dash, because there is no record.
            HeaderCode.Append(GetEmptyHeaderHTMLTabCode());

            // Closes the content cell, adds a non-breaking spacer cell and an empty third cell,
            // and then closes the row and the table. The closing order must mirror the opening
            // tags above, or the div below would end inside an open table.
            HeaderCode.Append("</td><td>&nbsp;</td><td></td></tr></table>");
            HeaderCode.Append("</div>");
            // The rule and line break follow the closed div, so they stay visible whatever happens
            // to the HeaderBlock display style.
            HeaderCode.Append("<hr color=#000099><BR>");

            return HeaderCode.ToString();
        }
        /// <summary>
        /// Generates the code for report header with single data
        /// </summary>
        /// <param name="Data">Header data</param>
        /// <returns>string</returns>
        public string GetSignleHeaderHTMLTab(DIWAServiceReportData Data)
        {
            // Uses the same frame as the empty header. Only the inner table changes, and it is
            // filled from one record.
            StringBuilder HeaderCode = new StringBuilder("");

            HeaderCode.Append(GetHeaderTitleCode());

            // open body Header Block
            HeaderCode.Append("<div id='HeaderBlock' style='display: block' >");

            // Table for Tab elements
            HeaderCode.Append("<table width='100%'>");
            HeaderCode.Append("<tr>");
            HeaderCode.Append("<td>");

            // Data goes straight to the single-record table. A null Data throws a
            // NullReferenceException at the first field read there, so no partial string is
            // returned.
            HeaderCode.Append(GetSingleHeaderHTMLTabCode(Data));

            HeaderCode.Append("</td><td>&nbsp;</td><td></td></tr></table>");
            HeaderCode.Append("</div>");
            HeaderCode.Append("<hr color=#000099><BR>");

            return HeaderCode.ToString();
        }
        /// <summary>
        /// Generates the code for a signle reduced report header with single data
        /// </summary>
        /// <param name="Data">Header data</param>
        /// <returns>string</returns>
        public string GetSignleReducedHeaderHTMLTab(DIWAServiceReportData Data)
        {
            // Returns only the one-row layout table, with no title bar, no HeaderBlock div and no
            // closing rule. The caller supplies whatever frame surrounds it.
            StringBuilder HeaderCode = new StringBuilder("");

            // Table for Tab elements
            HeaderCode.Append("<table width='100%'>");
            HeaderCode.Append("<tr>");
            HeaderCode.Append("<td>");

            // The reduced inner table also leaves out the leading line break and the logo cell.
            HeaderCode.Append(GetSingleReducedHeaderHTMLTabCode(Data));

            HeaderCode.Append("</td><td>&nbsp;</td><td></td></tr></table>");

            return HeaderCode.ToString();
        }
        /// <summary>
        /// Generates the code for report header with multiple data
        /// </summary>
        /// <param name="DataList">Header data</param>
        /// <returns>string</returns>
        public string GetHeaderHTMLTab(List<DIWAServiceReportData> DataList)
        {
            // Uses the same frame as the single-record header. The list only decides how many
            // record blocks the inner table holds.
            StringBuilder HeaderCode = new StringBuilder("");

            HeaderCode.Append(GetHeaderTitleCode());

            // open body Header Block
            HeaderCode.Append("<div id='HeaderBlock' style='display: block' >");

            // Table for Tab elements
            HeaderCode.Append("<table width='100%'>");
            HeaderCode.Append("<tr>");
            HeaderCode.Append("<td>");

            // An empty list gives an inner table with no rows, inside an otherwise complete frame.
            // A null list throws when the foreach starts.
            HeaderCode.Append(GetHeaderHTMLTabCode(DataList));

            HeaderCode.Append("</td><td>&nbsp;</td><td></td></tr></table>");
            HeaderCode.Append("</div>");
            HeaderCode.Append("<hr color=#000099><BR>");

            return HeaderCode.ToString();
        }
        #endregion // Public Functions

        #region Private Functions
        /// <summary>
        /// Generating the code for the empty header tab 
        /// </summary>
        /// <returns>string</returns>
        private string GetEmptyHeaderHTMLTabCode()
        {
            // Builds a logo column next to eight label rows whose values are dashes, plus a blank
            // spacer row. The rows and their order match the single-record table, so the empty
            // header and the filled header line up.
            StringBuilder HeaderCode = new StringBuilder("");

            // Logo
            HeaderCode.Append(HTMLWriter.TagBR());
            // Opens the key/value table. All four inner tables pass the same arguments here, so
            // they share their overall table settings.
            HeaderCode.Append(HTMLWriter.TagTable(120, true, 0, 0, 0));
            String FileNameHeaderImage = ResourceReportFilenames.FilenameImagehlServiceReport;
            // Only the first row is opened with explicit left and top alignment, because it also
            // holds the logo cell. Later rows use the default TagTableTR.
            HeaderCode.Append(HTMLWriter.TagTableTR(Alignment.left, Valignment.top));
            // The rowspan of 8 lets the logo cell cover the eight labeled rows, Vehicle through
            // File. The ninth, blank row falls below it. Adding or removing a labeled row means
            // changing this number as well.
            HeaderCode.Append("<td rowspan='8' width='80' >");
            HeaderCode.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, FileNameHeaderImage)));
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());

            // Every label row follows this pattern: a bold header-style label cell 100 wide, then
            // a header-style value cell.
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            String LabelText = "Vehicle:";
            LabelText.Replace(" ", "&nbsp;");
            HeaderCode.Append(LabelText);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            LabelText = "-";
            LabelText.Replace(" ", "&nbsp;");
            HeaderCode.Append(LabelText);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //DateTime
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            LabelText = "Date / Time:";
            LabelText.Replace(" ", "&nbsp;");
            HeaderCode.Append(LabelText);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            LabelText = "-";
            LabelText.Replace(" ", "&nbsp;");
            HeaderCode.Append(LabelText);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //User
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            // Rows from here on append their label and value text directly, without the LabelText
            // variable.
            HeaderCode.Append("User:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append("-");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //Version
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("Version");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append("-");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //Software
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("Software:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append("-");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //Dataset
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("Dataset");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append("-");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //Path
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("Path:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append("-");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //File
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("File:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append("-");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            // Spacer row with a non-breaking space in both cells, so it keeps its height. It sits
            // below the logo's eight-row span.
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("&nbsp;");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append("&nbsp;");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            // Closes only the key/value table. The caller appends the end tag for the cell that
            // encloses it.
            HeaderCode.Append(HTMLWriter.TagTableEnd());

            return HeaderCode.ToString();
        }
        /// <summary>
        /// Generating the code for the header tab with single data
        /// </summary>
        /// <param name="Data">Header data</param>
        /// <returns>string</returns>
        private string GetSingleHeaderHTMLTabCode(DIWAServiceReportData Data)
        {
            // Same layout as the empty table, filled from one record. The values come from
            // Workname, DateTime, User, Version, Software, Dataset, PathECUFile and
            // FilenameECUFile, in that row order.
            StringBuilder HeaderCode = new StringBuilder("");

            // Logo
            HeaderCode.Append(HTMLWriter.TagBR());
            HeaderCode.Append(HTMLWriter.TagTable(120, true, 0, 0, 0));
            String FileNameHeaderImage = ResourceReportFilenames.FilenameImagehlServiceReport;
            HeaderCode.Append(HTMLWriter.TagTableTR(Alignment.left, Valignment.top));
            // The logo column here is 90 wide rather than the 80 of the empty table. The rowspan
            // of 8 still covers Vehicle through File.
            HeaderCode.Append("<td rowspan='8' width='90' >");
            HeaderCode.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, FileNameHeaderImage)));
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            //Vehicle
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            String LabelText = "Vehicle:";
            LabelText.Replace(" ", "&nbsp;");
            HeaderCode.Append(LabelText);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            LabelText = Data.Workname;
            LabelText.Replace(" ", "&nbsp;");
            HeaderCode.Append(LabelText);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //DateTime
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            LabelText = "Date / Time:";
            LabelText.Replace(" ", "&nbsp;");
            HeaderCode.Append(LabelText);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            // Saves the thread's culture so it can be restored right after the date is formatted.
            CultureInfo Backup = Thread.CurrentThread.CurrentCulture;
            // ToShortDateString follows CurrentCulture, so the date part is written in the culture
            // named by CommonFunctions.DateCulture. The CultureInfo constructor throws for a name
            // it does not recognize.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CommonFunctions.DateCulture);

            LabelText = Data.DateTime.ToShortDateString();

            // Restored before the time is formatted, so the time part uses the thread's own
            // culture. The cell reads date, then " / ", then time, each in its own culture.
            Thread.CurrentThread.CurrentCulture = Backup;
            LabelText = LabelText + " / " + Data.DateTime.ToShortTimeString();
            LabelText.Replace(" ", "&nbsp;");
            HeaderCode.Append(LabelText);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //User
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("User:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            // Record values go into the cells as given, so any markup characters in them become
            // part of the HTML. A null string adds nothing and leaves the cell empty.
            HeaderCode.Append(Data.User);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //Version
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("Version:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append(Data.Version);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //Software
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("Software:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append(Data.Software);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //Dataset
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("Dataset");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append(Data.Dataset);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //Path
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("Path:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            // PathECUFile and FilenameECUFile stay in separate rows and are never joined into one
            // path here.
            HeaderCode.Append(Data.PathECUFile);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //File
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("File:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append(Data.FilenameECUFile);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            // Spacer row below the logo span, with the same content as in the empty table.
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("&nbsp;");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append("&nbsp;");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            // Closes the key/value table. The enclosing cell is closed by GetSignleHeaderHTMLTab.
            HeaderCode.Append(HTMLWriter.TagTableEnd());

            return HeaderCode.ToString();
        }
        /// <summary>
        /// Generating the code for the reduced header tab with single data
        /// </summary>
        /// <param name="Data">Header data</param>
        /// <returns>string</returns>
        private string GetSingleReducedHeaderHTMLTabCode(DIWAServiceReportData Data)
        {
            // Same rows and order as the single-record table, but with no leading line break and
            // no logo cell. So no rowspan is needed, and the Vehicle label is the first cell of
            // the first row.
            StringBuilder HeaderCode = new StringBuilder("");

            HeaderCode.Append(HTMLWriter.TagTable(120, true, 0, 0, 0));
            // This first row still gets left and top alignment, although no logo cell shares it.
            HeaderCode.Append(HTMLWriter.TagTableTR(Alignment.left, Valignment.top));
            //Vehicle
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));

            String LabelText = "Vehicle:";
            LabelText.Replace(" ", "&nbsp;");
            HeaderCode.Append(LabelText);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            LabelText = Data.Workname;
            LabelText.Replace(" ", "&nbsp;");
            HeaderCode.Append(LabelText);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //DateTime
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            LabelText = "Date / Time:";
            LabelText.Replace(" ", "&nbsp;");
            HeaderCode.Append(LabelText);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            // Same culture swap as in the full single-record table: the date in the DateCulture
            // culture, the time in the thread's own culture.
            CultureInfo Backup = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CommonFunctions.DateCulture);

            LabelText = Data.DateTime.ToShortDateString();

            Thread.CurrentThread.CurrentCulture = Backup;
            LabelText = LabelText + " / " + Data.DateTime.ToShortTimeString();
            LabelText.Replace(" ", "&nbsp;");
            HeaderCode.Append(LabelText);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //User
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("User:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            // Values are appended as given, the same way as in the full single-record table.
            HeaderCode.Append(Data.User);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //Version
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("Version:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append(Data.Version);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //Software
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("Software:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append(Data.Software);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //Dataset
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("Dataset");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append(Data.Dataset);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //Path
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("Path:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append(Data.PathECUFile);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            //File
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("File:");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append(Data.FilenameECUFile);
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            // The trailing spacer row is kept even without a logo, so the reduced table ends the
            // same way as the full one.
            HeaderCode.Append(HTMLWriter.TagTableTR());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
            HeaderCode.Append("&nbsp;");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
            HeaderCode.Append("&nbsp;");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());

            // Closes the table. GetSignleReducedHeaderHTMLTab closes the enclosing cell and row.
            HeaderCode.Append(HTMLWriter.TagTableEnd());

            return HeaderCode.ToString();
        }
        /// <summary>
        /// Generating the code for the header tab with multiple data
        /// </summary>
        /// <param name="DataList">Header data</param>
        /// <returns>string</returns>
        private string GetHeaderHTMLTabCode(List<DIWAServiceReportData> DataList)
        {
            // One table holds a block for each record. Each pass adds a logo cell spanning that
            // record's eight labeled rows, the rows themselves and a spacer row, so n records give
            // 9n rows. For example, two records give 18 rows and two logo images.
            StringBuilder HeaderCode = new StringBuilder("");

            // Logo
            HeaderCode.Append(HTMLWriter.TagBR());
            HeaderCode.Append(HTMLWriter.TagTable(120, true, 0, 0, 0));

            // Blocks appear in list order. Each record's logo starts a new first row, so the
            // rowspan of one block never reaches into the next.
            foreach (DIWAServiceReportData Data in DataList)
            {
                // Looked up on every pass but always names the same logo file.
                String FileNameHeaderImage = ResourceReportFilenames.FilenameImagehlServiceReport;

                HeaderCode.Append(HTMLWriter.TagTableTR(Alignment.left, Valignment.top));
                // The logo cell is 90 wide, as in the single-record table. Its rowspan of 8 covers
                // only this record's labeled rows.
                HeaderCode.Append("<td rowspan='8' width='90' >");
                HeaderCode.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, FileNameHeaderImage)));
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                //Vehicle
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
                String LabelText = "Vehicle:";
                LabelText.Replace(" ", "&nbsp;");
                HeaderCode.Append(LabelText);
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                // The Workname value cell uses the vehicle style here, not the header style that
                // the single-record tables use.
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.vehicle));
                LabelText = Data.Workname;
                LabelText.Replace(" ", "&nbsp;");
                HeaderCode.Append(LabelText);
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTREnd());

                //DateTime
                HeaderCode.Append(HTMLWriter.TagTableTR());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
                LabelText = "Date / Time:";
                LabelText.Replace(" ", "&nbsp;");
                HeaderCode.Append(LabelText);
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
                // The culture is switched and restored inside each pass. Every record's date uses
                // DateCulture, every time uses the thread's own culture, and the thread is back on
                // its own culture between records.
                CultureInfo Backup = Thread.CurrentThread.CurrentCulture;
                
                Thread.CurrentThread.CurrentCulture = new CultureInfo(CommonFunctions.DateCulture);
                LabelText = Data.DateTime.ToShortDateString();
                Thread.CurrentThread.CurrentCulture = Backup;
                
                LabelText = LabelText + " / " + Data.DateTime.ToShortTimeString();
                LabelText.Replace(" ", "&nbsp;");
                HeaderCode.Append(LabelText);
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTREnd());

                //User
                HeaderCode.Append(HTMLWriter.TagTableTR());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
                HeaderCode.Append("User:");
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
                // Values are appended as given. A null field adds nothing and leaves its cell
                // empty.
                HeaderCode.Append(Data.User);
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTREnd());

                //Version
                HeaderCode.Append(HTMLWriter.TagTableTR());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
                HeaderCode.Append("Version:");
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
                HeaderCode.Append(Data.Version);
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTREnd());

                //Software
                HeaderCode.Append(HTMLWriter.TagTableTR());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
                HeaderCode.Append("Software:");
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
                HeaderCode.Append(Data.Software);
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTREnd());

                //Dataset
                HeaderCode.Append(HTMLWriter.TagTableTR());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
                HeaderCode.Append("Dataset");
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
                HeaderCode.Append(Data.Dataset);
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTREnd());

                //Path
                HeaderCode.Append(HTMLWriter.TagTableTR());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
                HeaderCode.Append("Path:");
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
                HeaderCode.Append(Data.PathECUFile);
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTREnd());

                //File
                HeaderCode.Append(HTMLWriter.TagTableTR());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
                HeaderCode.Append("File:");
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
                HeaderCode.Append(Data.FilenameECUFile);
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTREnd());

                // This spacer row ends each record's block and separates it from the next block's
                // logo.
                HeaderCode.Append(HTMLWriter.TagTableTR());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.headerBold, 100));
                HeaderCode.Append("&nbsp;");
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTD(HtmlStyle.header));
                HeaderCode.Append("&nbsp;");
                HeaderCode.Append(HTMLWriter.TagTableTDEnd());
                HeaderCode.Append(HTMLWriter.TagTableTREnd());
            }

            // Closed once, after the loop, so all records share this one table.
            HeaderCode.Append(HTMLWriter.TagTableEnd());

            return HeaderCode.ToString();
        }
        private string GetHeaderTitleCode()
        {
            // Builds a one-row table with four cells: a toggle link, a help icon, the page title
            // and an empty cell. The same title bar opens each of the three full headers.
            StringBuilder HeaderCode = new StringBuilder("");
            // These table arguments differ from the key/value tables. They are passed straight to
            // HTMLWriter.TagTable.
            HeaderCode.Append(HTMLWriter.TagTable(100, -6));
            HeaderCode.Append(HTMLWriter.TagTableTR(Alignment.left, Valignment.middle));

            // Toggle Arrow
            HeaderCode.Append(HTMLWriter.TagTableTD(18));
            // The link's ToggleHeader() handler and the ids HeaderToggleOpen, HeaderToggleClose
            // and HeaderBlock belong together. Renaming any one of them here or in the public
            // methods breaks the link between the arrow and the block it shows or hides.
            HeaderCode.Append("<a href='#' onclick='ToggleHeader()'>");
            // Two stacked divs hold the two arrow images. The first is shown at first and the
            // second hidden, which matches the HeaderBlock div that starts with display: block.
            // The visible one carries the close-header icon and the hidden one the open-header
            // icon.
            HeaderCode.Append("<div  id='HeaderToggleOpen' style='display: block'>" + HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameCloseHeaderIcon), "ECU file information  fade in") + "</div>");
            HeaderCode.Append("<div  id='HeaderToggleClose' style='display: none'>" + HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameOpenHeaderIcon), "ECU file information  fade out") + "</div>");
            HeaderCode.Append("</a>");
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());

            // Help Button
            String PathHelpsytemRelative = PathHelpSystem + ResourceReportFilenames.FilenamePageServiceReport + LanguageCodeHelpDesc + ".htm";
            // Built by plain concatenation: help folder + service report page name + language code
            // + ".htm". For example, a folder "Help\", a page name "Report_" and the code "EN"
            // would give "Help\Report_EN.htm".
            String FileNameHelpImage = ResourceReportFilenames.FilenameImageIconInfoblue;

            HeaderCode.Append(HTMLWriter.TagTableTD(18));
            // FileNameMapping.CheckFile decides what goes in the cell: a clickable help icon
            // linked to that page, or an inactive icon whose tooltip says help is not available.
            // Either way the cell shows an image.
            if (FileNameMapping.CheckFile(PathHelpsytemRelative))
                HeaderCode.Append(HTMLWriter.TagLink(PathHelpsytemRelative, "File:///" + Path.Combine(PathImages, FileNameHelpImage), "Zenririx Diagnostic Help", 0));
            else
                HeaderCode.Append(HTMLWriter.TagImg("File:///" + Path.Combine(PathImages, ResourceReportFilenames.FilenameImageInfoDisactive), "Zenririx diagnostic help is not available!"));
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());

            // Name
            String Name = "Service Fleet Report";
            // The anchor name comes from the Reporter resources under the key Content_SR.
            // ResourceManager.GetString returns null when the key is absent in every culture it
            // searches.
            String AnchorName = rm.GetString("Content_SR");
            HeaderCode.Append(HTMLWriter.TagTableTD());
            // The fixed title text is written with the title style and carries the localized
            // anchor name.
            HeaderCode.Append(HTMLWriter.TagName(Name, HtmlStyle.title, AnchorName));
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            // This non-breaking space is appended between two cells, outside any td.
            HeaderCode.Append("&nbsp;");

            // An empty trailing cell ends the row, followed by the row and table end tags.
            HeaderCode.Append(HTMLWriter.TagTableTD());
            HeaderCode.Append(HTMLWriter.TagTableTDEnd());
            HeaderCode.Append(HTMLWriter.TagTableTREnd());
            HeaderCode.Append(HTMLWriter.TagTableEnd());

            return HeaderCode.ToString();
        }
        #endregion // Private Functions

    }
}
