/*
 * Builds the HTML header for a report page that compares up to four files, labelled A to D, side
 * by side. The constructor captures a resource manager, the help language code, the help folder
 * and the images folder once, and the other methods read these fields rather than the live
 * settings. GetHeaderHTMLTab is the public entry point. It first asks GetHeaderTitleCode for a
 * title row with a toggle link, a help icon and the localized report name. It then wraps the
 * per-file table from GetHeaderHTMLTabCode in a div with id HeaderBlock and ends with a horizontal
 * rule. All markup is gathered in StringBuilder instances and returned as one string.
 */
using System.IO;
using System.Net;
using System.Resources;
using System.Text;

using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;

using VALLAREX.DiagnosticLayer.DrivingAnalysing;

using VALLAREX.BasicApplicationLayer.Settings;





using VALLAREX.Localization.Resources;
 


 


namespace VALLAREX.ReportingFramework.Pages.DrivingAnalysis
{
    /// <summary>
    /// Holds no per-report state. The only fields are the paths, language code and resource manager
    /// set in the constructor, so one instance can render headers for any number of report data
    /// objects.
    /// </summary>
    public class ReportPageHeaderGenerator
    {
        /// <summary>
        /// Folder prefix for help pages. GetHeaderTitleCode appends the page file name directly to
        /// it with no separator, so it must end with a path separator for the link to point inside
        /// the folder.
        /// </summary>
        private string PathHelpSystem = "";
        private string PathImages;

        /// <summary>
        /// Language suffix for help file names, stored as a string so it can be placed between the
        /// page name and the .htm extension.
        /// </summary>
        private string LanguageCodeHelpDesc = "";
        /// <summary>
        /// Looks up localized strings from the Reporter resources. Only the report title uses it;
        /// the row labels in the table are fixed English text.
        /// </summary>
        private System.Resources.ResourceManager rm;

        /// <summary>
        /// Reads the settings and file-name mapping singletons once and copies the strings into
        /// fields. A later change to the help language or paths only takes effect in a newly
        /// created generator.
        /// </summary>
        public ReportPageHeaderGenerator()
        {

            // The base name must match the embedded resource name in the assembly of the Reporter
            // type. ResourceManager loads resource sets lazily, so a wrong name surfaces only when
            // GetString runs in GetHeaderTitleCode, not here.
            rm = new System.Resources.ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(Reporter).Assembly);

            // Whatever ToString yields for the setting becomes the file-name suffix. For example,
            // a value rendering as EN turns a page name Page_ into Page_EN.htm.
            LanguageCodeHelpDesc = Settings.Instance.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString();

            // Taken unchanged from the file-name mapping, so any trailing separator the help link
            // needs has to be present there already.
            PathHelpSystem = FileNameMapping.Instance.PathHelpSystem;

            // Path.Combine inserts the separator itself, so PathReports may end with or without
            // one. An image named x.png then resolves to PathReports, then Images, then x.png.
            PathImages = Path.Combine(FileNameMapping.Instance.PathReports, "Images");

        }


        #region HTML page for tabs

        /// <summary>
        /// Returns the complete header markup for one report: the title row, then the HeaderBlock
        /// div holding the per-file table, then a rule. DataList must not be null, because
        /// GetHeaderHTMLTabCode reads its availability flags without a check and would throw
        /// NullReferenceException.
        /// </summary>
        public string GetHeaderHTMLTab(DIWADrivingReportData DataList)
        {
            StringBuilder HTMLPageString = new StringBuilder("");

            // The title row is appended before and outside the HeaderBlock div. Anything that
            // hides that div therefore leaves the title row and its toggle link in place.
            HTMLPageString.Append(GetHeaderTitleCode());


            // Starts visible, matching the HeaderToggleOpen icon div, which also starts with
            // display block while HeaderToggleClose starts hidden. If one of these initial states
            // changes, change the others with it.
            HTMLPageString.Append("<div id='HeaderBlock' style='display: block' >");

            // Outer layout table at full width with three cells. The first carries the file table,
            // the second only a non-breaking space, and the third is empty.
            var table = new StringBuilder();
            table.Append("<table width='100%'>");
            table.Append("<tr>");
            table.Append("<td>");

            // The nested per-file table sits in the first layout cell, so its own widths apply
            // within that cell rather than to the whole page.
            table.Append(GetHeaderHTMLTabCode(DataList));

            // Closes the first cell and adds the two trailing cells in one literal. This also
            // closes the tr and table opened just above.
            table.Append("</td><td>&nbsp;</td><td></td></tr></table>");


            HTMLPageString.Append(table);

            HTMLPageString.Append("</div>");

            // Ends the header output with a coloured rule and a line break.
            HTMLPageString.Append("<hr color=#000099><BR>");

            return HTMLPageString.ToString();
        }

        /// <summary>
        /// Builds one table with a logo cell on the left and eight rows, one per property. Each row
        /// holds four label/value pairs for files A, B, C and D, with an empty spacer cell between
        /// neighbouring pairs. A value is read from data only when that file's availability flag is
        /// true; otherwise the cell shows n.a. This way a report with only files A and B still
        /// renders all four columns. Text values pass through WebUtility.HtmlEncode, so a user name
        /// a&amp;b is emitted as a&amp;amp;b and cannot break the markup.
        /// </summary>
        private string GetHeaderHTMLTabCode(DIWADrivingReportData data)
        {
            StringBuilder HTMLTabLocalString = new StringBuilder("");

            // The leading line break puts a gap between the title row and the file table.
            HTMLTabLocalString.Append(HTMLWriter.TagBR());

            HTMLTabLocalString.Append(HTMLWriter.TagTable(120, true, 0, 0, 0));

            // The logo image name comes from the report file-name resources, not from data, so it
            // is the same for every report.
            string FilenameStr = ResourceReportFilenames.FilenameImagehlServiceReport;

            // The first row is opened with explicit left and top alignment; the later rows use the
            // default TagTableTR.
            HTMLTabLocalString.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Top));
            // rowspan 8 must equal the number of rows in this table: Vehicle, Mileage, Date /
            // Time, User, Software, Dataset, Path and File. Adding or removing a row without
            // changing it shifts the remaining cells into the logo column.
            HTMLTabLocalString.Append("<td rowspan='8' width='90' >");
            HTMLTabLocalString.Append(HTMLWriter.TagImg(string.Concat("File:///", Path.Combine(PathImages, FilenameStr))));
            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());

            // Label cells are given width 100 in every row, which keeps the four label columns
            // aligned down the table.
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            var text = "Vehicle:";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableHeader));

            // The Vehicle row shows fixed captions File A to File D in the header style, not
            // values from data. It renders the same whether or not a file is available.
            text = "File A";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            // Empty spacer cell between file A's pair and file B's. Each row has three of these,
            // giving 11 cells per row; the first row also holds the logo cell, 12 in all.
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Vehicle:";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableHeader));

            text = "File B";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Vehicle:";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableHeader));

            text = "File C";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Vehicle:";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableHeader));

            text = "File D";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            // Ends the caption row. Each following row repeats the same pattern of label, value
            // and spacer for A to D.
            HTMLTabLocalString.Append(HTMLWriter.TagTableTREnd());


            // Later rows have no logo cell of their own, because the rowspan on the first row
            // already occupies that column.
            HTMLTabLocalString.Append(HTMLWriter.TagTableTR());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Mileage:";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            // Mileage is shown as the string stored in data, encoded but not formatted or
            // converted. When the flag is false the property is not read at all.
            if (data.FileAavailable) text = WebUtility.HtmlEncode(data.MileageA); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Mileage:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileBavailable) text = WebUtility.HtmlEncode(data.MileageB); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Mileage:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileCavailable) text = WebUtility.HtmlEncode(data.MileageC); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Mileage:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileDavailable) text = WebUtility.HtmlEncode(data.MileageD); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTREnd());


            HTMLTabLocalString.Append(HTMLWriter.TagTableTR());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Date / Time:";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            // Date and time are not HTML-encoded; they come straight from DateTime formatting and
            // are joined with " / ". The short date and time patterns follow the current culture,
            // so the same report reads differently on machines with different regional settings.
            if (data.FileAavailable) text = data.DateTimeA.ToShortDateString() + " / " + data.DateTimeA.ToShortTimeString(); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Date / Time:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileBavailable) text = data.DateTimeB.ToShortDateString() + " / " + data.DateTimeB.ToShortTimeString(); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Date / Time:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileCavailable) text = data.DateTimeC.ToShortDateString() + " / " + data.DateTimeC.ToShortTimeString(); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Date / Time:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileDavailable) text = data.DateTimeD.ToShortDateString() + " / " + data.DateTimeD.ToShortTimeString(); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTREnd());


            HTMLTabLocalString.Append(HTMLWriter.TagTableTR());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "User:";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            // User names come from data and may contain characters such as < or &, hence the
            // encoding.
            if (data.FileAavailable) text = WebUtility.HtmlEncode(data.UserA); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "User:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileBavailable) text = WebUtility.HtmlEncode(data.UserB); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "User:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileCavailable) text = WebUtility.HtmlEncode(data.UserC); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "User:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileDavailable) text = WebUtility.HtmlEncode(data.UserD); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTREnd());


            // The Software, Dataset, Path and File rows follow the Mileage pattern for each file
            // column: check the flag, encode the stored string, or show n.a.
            HTMLTabLocalString.Append(HTMLWriter.TagTableTR());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Software:";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileAavailable) text = WebUtility.HtmlEncode(data.SoftwareA); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Software:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileBavailable) text = WebUtility.HtmlEncode(data.SoftwareB); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Software:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileCavailable) text = WebUtility.HtmlEncode(data.SoftwareC); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Software:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileDavailable) text = WebUtility.HtmlEncode(data.SoftwareD); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTREnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTR());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Dataset";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileAavailable) text = WebUtility.HtmlEncode(data.DatasetA); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Dataset";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileBavailable) text = WebUtility.HtmlEncode(data.DatasetB); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Dataset";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileCavailable) text = WebUtility.HtmlEncode(data.DatasetC); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Dataset";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileDavailable) text = WebUtility.HtmlEncode(data.DatasetD); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTREnd());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTR());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Path:";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            // The path and the file name are read from separate properties, so neither is derived
            // from the other here; each is encoded on its own.
            if (data.FileAavailable) text = WebUtility.HtmlEncode(data.PathECUFileA); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Path:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileBavailable) text = WebUtility.HtmlEncode(data.PathECUFileB); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Path:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileCavailable) text = WebUtility.HtmlEncode(data.PathECUFileC); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "Path:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileDavailable) text = WebUtility.HtmlEncode(data.PathECUFileD); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTREnd());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTR());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "File:";
            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileAavailable) text = WebUtility.HtmlEncode(data.FilenameECUFileA); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "File:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileBavailable) text = WebUtility.HtmlEncode(data.FilenameECUFileB); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "File:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileCavailable) text = WebUtility.HtmlEncode(data.FilenameECUFileC); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD());

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableLabel, 100));

            text = "File:";
            HTMLTabLocalString.Append(text);


            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTD(HtmlStyle.TableValue));
            if (data.FileDavailable) text = WebUtility.HtmlEncode(data.FilenameECUFileD); else text = "n.a.";

            HTMLTabLocalString.Append(text);

            HTMLTabLocalString.Append(HTMLWriter.TagTableTDEnd());
            HTMLTabLocalString.Append(HTMLWriter.TagTableTREnd());
            // Closes the inner table. GetHeaderHTMLTab places the returned string inside the first
            // cell of its layout table.
            HTMLTabLocalString.Append(HTMLWriter.TagTableEnd());
            return HTMLTabLocalString.ToString();
        }
        /// <summary>
        /// Builds a one-row title table with three content cells. The first is a toggle link
        /// holding two alternating icons. The second is a help icon that links to a
        /// language-specific help page only when that page exists. The third is the localized
        /// report name as a named anchor. It reads PathImages, PathHelpSystem, LanguageCodeHelpDesc
        /// and rm, so it relies on the constructor having set all four.
        /// </summary>
        private string GetHeaderTitleCode()
        {
            StringBuilder HeaderTitleString = new StringBuilder("");

            HeaderTitleString.Append(HTMLWriter.TagTable(100, -6));

            HeaderTitleString.Append(HTMLWriter.TagTableTR(Alignment.Left, Valignment.Middle));

            #region Header expand / collabse icon
            
            // Fixed width of 18, sized for a single icon; the help icon cell below uses the same
            // width.
            HeaderTitleString.Append(HTMLWriter.TagTableTD(18));

            // href='#' keeps the link on the page. The click calls ToggleHeader, which must be
            // defined by the script of the page hosting this markup.
            HeaderTitleString.Append("<a href='#' onclick='ToggleHeader()'>");

            // Both icon divs are emitted every time with opposite initial display values, so
            // exactly one is visible at first. The visible one carries the close-header image,
            // matching HeaderBlock starting open.
            HeaderTitleString.Append("<div  id='HeaderToggleOpen' style='display: block'>" +
                HTMLWriter.TagImg(string.Concat("File:///", Path.Combine(PathImages, ResourceReportFilenames.FilenameCloseHeaderIcon)), "ECU file information  fade in") +
                "</div>");

            // Hidden at first and carries the open-header icon, the counterpart to the div above.
            HeaderTitleString.Append("<div  id='HeaderToggleClose' style='display: none'>" +
                HTMLWriter.TagImg(string.Concat("File:///", Path.Combine(PathImages, ResourceReportFilenames.FilenameOpenHeaderIcon)), "ECU file information  fade out") +
                "</div>");

            HeaderTitleString.Append("</a>");

            HeaderTitleString.Append(HTMLWriter.TagTableTDEnd());

            #endregion

            #region Header info icon open the help file
            
            // Concatenated with no separators: folder, page name, language code, then .htm. For
            // example, a language code EN yields the page name followed directly by EN.htm inside
            // PathHelpSystem.
            string LinkHelpFileString = PathHelpSystem + ResourceReportFilenames.FilenamePageServiceReport + LanguageCodeHelpDesc + ".htm";
            string IconInfoWithLinkFilenameString = ResourceReportFilenames.FilenameImageIconInfoblue;
            HeaderTitleString.Append(HTMLWriter.TagTableTD(18));
            // The link is emitted only when the help file exists at build time. Otherwise an
            // inactive icon with a tooltip takes its place, so the header never links to a missing
            // page.
            if (FileNameMapping.CheckFile(LinkHelpFileString))
            {
                // Target.Blank opens the help page in a new window or tab and leaves the report
                // page in place.
                HeaderTitleString.Append(HTMLWriter.TagLink(LinkHelpFileString,
                    string.Concat("File:///", Path.Combine(PathImages, IconInfoWithLinkFilenameString)),
                    "Zenririx Diagnostic Help", Target.Blank));

            }
            else
            {
                HeaderTitleString.Append(HTMLWriter.TagImg(string.Concat("File:///", Path.Combine(PathImages, ResourceReportFilenames.FilenameImageInfoDisactive)),
                    "Zenririx diagnostic help is not available!"));
            }
            HeaderTitleString.Append(HTMLWriter.TagTableTDEnd());
            #endregion

            #region Header title = report name

            // The anchor name is a fixed literal and stays the same in every language, while the
            // visible title below comes from the resources.
            string ReportLinkName = "Drivers Training";

            // If the Content_DriveTrain key is missing for the current UI culture and its
            // fallbacks, GetString returns null. That null is then handed to TagName as the title
            // text.
            string ReportName = rm.GetString("Content_DriveTrain");
            HeaderTitleString.Append(HTMLWriter.TagTableTD());
            HeaderTitleString.Append(HTMLWriter.TagName(ReportLinkName, HtmlStyle.Style, ReportName));
            HeaderTitleString.Append(HTMLWriter.TagTableTDEnd());


            HeaderTitleString.Append("&nbsp;");

            HeaderTitleString.Append(HTMLWriter.TagTableTD());
            HeaderTitleString.Append(HTMLWriter.TagTableTDEnd());
            #endregion

            // Closes the single row and the table. GetHeaderHTMLTab appends this string before it
            // opens the HeaderBlock div.
            HeaderTitleString.Append(HTMLWriter.TagTableTREnd());

            HeaderTitleString.Append(HTMLWriter.TagTableEnd());
            return HeaderTitleString.ToString();
        }

        #endregion
    }


}
