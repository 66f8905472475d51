/*
 * Builds the runtime-data page of an HTML report from a KWP_DIWA3_E200_ECUFile and writes it to a
 * file in the report folder. The constructor fixes the output path and chooses a German or English
 * XML source for row labels. CreatePage then builds a status header, fills the shared content
 * string through CreateRuntimeContent and hands it to the inherited WriteHTMLPage.
 * CreateRuntimeContent reads values by fixed index from RuntimeData.DataFields into HtmlTabField
 * grids and renders them with HTMLWriter.Table, each behind a banner from GetCommentString.
 * Invalid values show "n.a.", and exceptions raised while building the page are logged and turned
 * into message blocks or a failed ReportPageResult instead of being rethrown.
 */
using System;
using System.IO;
using System.Text;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.BasicApplicationLayer;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.ReportingFramework.Pages;
using VALLAREX.BasicApplicationLayer.IO;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
    /// <summary>
    /// Relies on members it does not declare, which it inherits through ReportPage:
    /// strPathHTMLReport, strFilenamePage, strPathHTMLImages, strHTMLCodeHeader,
    /// strHTMLCodeContent, objPageHeaderGen, objLogger, WriteHTMLPage and JSEndCodeForHeader. The
    /// page methods pass data through these fields rather than through return values.
    /// CreateRuntimeContent leaves its HTML in strHTMLCodeContent, and CreatePage reads it from
    /// there when writing, so the two must run in that order on the same instance. Because this is
    /// instance state, two CreatePage calls running at once on one instance would write into the
    /// same strings.
    /// </summary>
    public class ReportPageRuntime : ReportPage
    {
        /// <summary>
        /// Label source for every row description and section banner on the page. It is chosen once
        /// in the constructor from the language setting in force at that moment. Later changes to
        /// that setting therefore do not reach an instance that already exists; a new
        /// ReportPageRuntime has to be created to switch the label language.
        /// </summary>
        private XMLReader xmlTextaccessBDaxels;
        /// <summary>
        /// Text placed in the unit column of rows that show a plain number or counter, such as the
        /// version and the thousand-formatted counters. It is the same literal for both label
        /// languages, so it is not translated when the English label file is used.
        /// </summary>
        private string strUnitNumber = "Nr";
        /// <summary>
        /// Unit column text for rows whose value cell comes from RuntimeHelpers.GetTimeString. The
        /// pattern is only displayed; it is not passed to any formatter here. Changing it therefore
        /// alters the label but not how the time values themselves are written.
        /// </summary>
        private string strUnitTime = "hh : mm : ss";

        /// <summary>
        /// Takes the report output folder. Only the page path and the label reader are set up here;
        /// no page content is produced until CreatePage runs. Nothing in the constructor catches
        /// exceptions, so a failure while creating the reader surfaces directly to whoever calls
        /// new.
        /// </summary>
        public ReportPageRuntime(string path)
        {
            // Kept in the inherited field; the page file name on the next line is derived from it.
            strPathHTMLReport = path;
            // Path.Combine adds a directory separator only when path does not already end with
            // one, so callers may pass the folder with or without a trailing separator. If the
            // file name constant were rooted, Combine would return it alone and ignore path.
            strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageRuntimeData);
            // The setting is turned into text and compared ordinally and case-sensitively with
            // "de". Only that exact text selects the German label file; any other value, including
            // an upper-case variant, leads to the English file.
            string strRDLang = Settings.Instance.AllSettings.ApplicationSets.ActualRtDescLanguage.ToString();
            if(strRDLang=="de")
            {
                // German labels. The file name comes from the FileNameMapping singleton, so the
                // file's location is configured there rather than in this class.
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML);
            }
            else
            {
                // Used for every setting other than "de": the English variant of the same label
                // file. CreateRuntimeContent queries both files with the same node and item keys,
                // so a key present in only one of them affects only that language.
                xmlTextaccessBDaxels = new XMLReader(FileNameMapping.Instance.FilenameReporterRuntimeXML_EN);
            }
        }

        /// <summary>
        /// Produces and writes the complete runtime page for one ECU file and reports the outcome.
        /// The steps run in a fixed order: header generator, status block, header wrapping, table
        /// content, then the file write. The write comes last so it sees the finished content. The
        /// caller gets ResultIsValid true on success. For any exception that reaches this method,
        /// it gets a result flagged PageIOError that carries the exception message.
        /// </summary>
        public ReportPageResult CreatePage(KWP_DIWA3_E200_ECUFile dataObject)
        {
            try
            {
                // A new header generator is created for each call, bound to the runtime page type
                // and this data object. It is stored in the inherited field and used two lines
                // below to wrap the status block.
                objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.Runtime, dataObject);

                // The status block uses only the runtime part of the data object: its Version and
                // its own DataIsValid flag. The file-level DataIsValid checked by
                // CreateRuntimeContent plays no role here. The header can therefore show a real
                // version even when the tables are replaced by the invalid-data message.
                strHTMLCodeHeader = CreateRuntimeStatusCode(dataObject.RuntimeData.Version, dataObject.RuntimeData.DataIsValid);
                // The raw status table is replaced by the generator's tab header HTML built around
                // it, so strHTMLCodeHeader ends up holding the wrapped form.
                strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab(strHTMLCodeHeader);
                // Fills strHTMLCodeContent. That method catches its own exceptions and turns them
                // into an error message block. A failure while building the tables therefore never
                // reaches the catch below: the page is still written with the error block, and the
                // result reports success if writing works.
                CreateRuntimeContent(dataObject);
                // Writes the page file from the content string, an empty third argument and the
                // header JavaScript end code. Any exception thrown while writing lands in the
                // catch below and is reported as PageIOError.
                WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "",JSEndCodeForHeader);

                // Only ResultIsValid is set on success; PageState and Message keep whatever
                // defaults ReportPageResult gives them.
                ReportPageResult objReportPageResult = new ReportPageResult();
                objReportPageResult.ResultIsValid = true;
                return objReportPageResult;
            }
            catch (Exception ex)
            {
                // The exception is logged before the result is built, so the exception object
                // itself is recorded while the caller only receives its message text.
                objLogger.Log(ex);
                ReportPageResult objReportPageResult = new ReportPageResult();
                // Every exception reaching this catch is reported as PageIOError, whatever its
                // cause. For example, a failure inside the header generator also ends up here
                // under that state.
                objReportPageResult.PageState = ReportPageState.PageIOError;
                // Message is already a string, so the ToString call returns the same text.
                objReportPageResult.Message = ex.Message.ToString();
                objReportPageResult.ResultIsValid = false;
                return objReportPageResult;
            }
        }

        /// <summary>
        /// Returns a small HTML table: a status image on the left and two text lines with the mode
        /// and the runtime version. With DataIsOk false, both texts are "n.a." and the warning
        /// image stays. With DataIsOk true, the version is printed and the image depends on the
        /// supervisor setting and the version. Examples: valid, setting off, version 7 gives OFF, 7
        /// and Scourcer_Achtung.gif. Valid, setting off, version 8 gives OFF, 8 and EOL_Info.gif.
        /// Valid, setting on, version 3 gives ON, 3 and EOL_Info.gif.
        /// </summary>
        private string CreateRuntimeStatusCode(int BDataVersion, bool DataIsOk)
        {
            // Both texts start empty, but every path below assigns them, so the returned HTML
            // never contains an empty mode or version.
            string sVersion = "";
            string sMode = "";
            // Default image. The valid-data branch replaces it only when the condition below
            // holds, and the invalid branch keeps it.
            string sFilename = "Scourcer_Achtung.gif";
            // The runtime part's own validity flag decides between real values and "n.a."; the
            // supervisor setting is read only in the valid branch.
            if (DataIsOk)
            {
                // The integer version is printed in decimal without padding, so 8 becomes "8".
                sVersion = BDataVersion.ToString();

                // The mode text mirrors the RuntimeDataSupervisorMode setting and does not depend
                // on the version number.
                if (Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode)
                    sMode = "ON";
                else
                    sMode = "OFF";

                // Either condition alone selects EOL_Info.gif: the supervisor setting switched on,
                // or a version of 8 or higher. With the setting off, version 7 is the highest
                // version that keeps the default image. The comparison is inclusive, so 8 already
                // switches.
                if ((Settings.Instance.AllSettings.ReportingSets.RuntimeDataSupervisorMode == true) || (BDataVersion >= 8))
                    sFilename = "EOL_Info.gif";
            }
            else
            {
                // With invalid runtime data, the incoming version number is ignored entirely, so
                // no version value appears on the page in that case.
                sMode = "n.a.";
                sVersion = "n.a.";
            }
            // The image name is joined to the inherited images folder; whether the result is
            // absolute depends on that folder's value.
            sFilename = Path.Combine(strPathHTMLImages, sFilename);
            System.Text.StringBuilder htmlcode = new System.Text.StringBuilder();
            htmlcode.Append("<table>");
            htmlcode.Append("<tr>");
            htmlcode.Append("<td>");
            htmlcode.Append("<img src='File:///" + sFilename + "' alt='Runtime State' />");
            htmlcode.Append("</td><td>&nbsp;</td>");
            htmlcode.Append("<td  class='comment01'>");
            // The runs of &nbsp; pad the two labels so their values start at roughly the same
            // horizontal position. The <br> puts the version on a second line inside the same
            // cell.
            htmlcode.Append("Administator-Mode:&nbsp;" + sMode + "<br>" +
                            "Runtime-Version:&nbsp;&nbsp;&nbsp;&nbsp;" + sVersion);
            htmlcode.Append("</td>");
            htmlcode.Append("</tr>");
            htmlcode.Append("</table>");
            // Returned unwrapped; CreatePage passes it through the header generator before storing
            // it.
            return htmlcode.ToString();
        }

        /// <summary>
        /// Builds the HTML for all runtime tables and leaves it in strHTMLCodeContent. Each table
        /// is a grid of HtmlTabField cells: row 0 is a header and column 0 holds a running number.
        /// Values are read from RuntimeData.DataFields by fixed index, so the index-to-row mapping
        /// here must match how those fields are laid out. Distribution tables show a dwell time or
        /// count, the percentage of the table total, and a bar whose width is twice that
        /// percentage. Nothing is returned; success and failure both show up only in
        /// strHTMLCodeContent.
        /// </summary>
        private void CreateRuntimeContent(KWP_DIWA3_E200_ECUFile dataObject)
        {
            // Any exception while building or rendering the tables, such as a DataFields index
            // outside the collection, is caught at the end of this method and replaced by an error
            // message block.
            try
            {
                // Both the file-level and the runtime-level validity flags must be true. If either
                // is false, no table is built and the content becomes the InvalidRuntimeData
                // message. Inside the valid branch, rows or tables still check their own fields,
                // so invalid fields show as "n.a." instead of hiding the whole page.
                if (dataObject.DataIsValid && dataObject.RuntimeData.DataIsValid)
                {
                    // Placeholder text shared by every cell whose source field is invalid or whose
                    // table total cannot be used.
                    string none = "n.a.";

#region Runtime Information (BDaxel 200)

                    // Banner above the summary table: the ID32 label text, which GetCommentString
                    // wraps into a one-row table with an info icon. If that helper fails, it
                    // returns an empty string and the table appears without a banner.
                    string sRuntimeInfo = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Lable", "???"));
                    // Six rows by four columns: a header plus five data rows, with columns for
                    // running number, description, value and unit. Any cell not assigned below
                    // keeps the default value of HtmlTabField.
                    HtmlTabField[,] RuntimeInfo = new HtmlTabField[6, 4];

                    RuntimeInfo[0, 0].value = "N°";
                    RuntimeInfo[0, 1].value = rm.GetString("RIO_Desc");
                    RuntimeInfo[0, 2].value = rm.GetString("RIO_Value");
                    RuntimeInfo[0, 3].value = rm.GetString("RIO_Unit");
                    
                    // Row numbers are literal strings written per row. Inserting a row means
                    // renumbering the following rows by hand and enlarging the grid's first
                    // dimension.
                    RuntimeInfo[1, 0].value = "1";
                    // Description cells come from the XML label file under node ID32, each with
                    // its own item key. Value cells depend only on the matching DataFields entry.
                    RuntimeInfo[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "version", "???");
                    // Field 0 supplies the value of this row. Each row checks its own field's
                    // DataIsValid, so one bad field only turns its own value cell into "n.a."; the
                    // description and unit remain.
                    if (dataObject.RuntimeData.DataFields[0].DataIsValid)
                        RuntimeInfo[1, 2].value = dataObject.RuntimeData.DataFields[0].Value.ToString();
                    else
                        RuntimeInfo[1, 2].value = none;
                    // Unit cells are written regardless of validity, so an invalid row still shows
                    // its unit next to "n.a.".
                    RuntimeInfo[1, 3].value = strUnitNumber;

                    RuntimeInfo[2, 0].value = "2";
                    RuntimeInfo[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "betriebsZeit", "???");
                    // Fields 1 and 2 are durations. Their raw values go through
                    // RuntimeHelpers.GetTimeString, and the unit column shows the hh : mm : ss
                    // pattern.
                    if (dataObject.RuntimeData.DataFields[1].DataIsValid)
                        RuntimeInfo[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[1].Value);
                    else
                        RuntimeInfo[2, 2].value = none;
                    RuntimeInfo[2, 3].value = strUnitTime;

                    RuntimeInfo[3, 0].value = "3";
                    RuntimeInfo[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "standzeit", "???");
                    if (dataObject.RuntimeData.DataFields[2].DataIsValid)
                        RuntimeInfo[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[2].Value);
                    else
                        RuntimeInfo[3, 2].value = none;
                    RuntimeInfo[3, 3].value = strUnitTime;

                    RuntimeInfo[4, 0].value = "4";
                    RuntimeInfo[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "schreibZaehlerEE", "???");
                    // Fields 3 and 4 are counters, formatted through
                    // Converter.sFormat.FormatToThousand rather than plain ToString. Field 3 is
                    // also read by the ID00 grid further down, which uses it as its reference
                    // value.
                    if (dataObject.RuntimeData.DataFields[3].DataIsValid)
                        RuntimeInfo[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.DataFields[3].Value);
                    else
                        RuntimeInfo[4, 2].value = none;
                    RuntimeInfo[4, 3].value = strUnitNumber;

                    RuntimeInfo[5, 0].value = "5";
                    RuntimeInfo[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID32", "Item", "anzahl_n_GA", "???");
                    // Field 4 closes the summary table, which reads fields 0 to 4 in order, one
                    // per row.
                    if (dataObject.RuntimeData.DataFields[4].DataIsValid)
                        RuntimeInfo[5, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.DataFields[4].Value);
                    else
                        RuntimeInfo[5, 2].value = none;
                    RuntimeInfo[5, 3].value = strUnitNumber;

                    // Formatting is set after all values. Header cells start from the
                    // FormatHLegendBlueBright preset. Column 0 is narrowed to 25 and column 3
                    // widened to 300, both with prozent false.
                    RuntimeInfo[0, 0].format = Constant.FormatHLegendBlueBright;
                    RuntimeInfo[0, 0].format.width = 25;
                    RuntimeInfo[0, 0].format.prozent = false;
                    RuntimeInfo[0, 1].format = Constant.FormatHLegendBlueBright;
                    RuntimeInfo[0, 2].format = Constant.FormatHLegendBlueBright;
                    // Right alignment on the value header matches the right-aligned values in the
                    // data rows below.
                    RuntimeInfo[0, 2].format.align = Alignment.right;
                    RuntimeInfo[0, 3].format = Constant.FormatHLegendBlueBright;
                    RuntimeInfo[0, 3].format.align = Alignment.left;
                    RuntimeInfo[0, 3].format.width = 300;
                    RuntimeInfo[0, 3].format.prozent = false;

                    // Each data row repeats one pattern. Column 0 uses FormatVLegendeBright with
                    // width 25, and description and value use FormatValueBright. Values are
                    // right-aligned, and the unit column is left-aligned with width 300, the same
                    // widths as in row 0.
                    RuntimeInfo[1, 0].format = Constant.FormatVLegendeBright;
                    RuntimeInfo[1, 0].format.width = 25;
                    RuntimeInfo[1, 0].format.prozent = false;
                    RuntimeInfo[1, 1].format = Constant.FormatValueBright;
                    RuntimeInfo[1, 2].format = Constant.FormatValueBright;
                    RuntimeInfo[1, 2].format.align = Alignment.right;
                    RuntimeInfo[1, 3].format = Constant.FormatValueBright;
                    RuntimeInfo[1, 3].format.align = Alignment.left;
                    RuntimeInfo[1, 3].format.width = 300;
                    RuntimeInfo[1, 3].format.prozent = false;

                    RuntimeInfo[2, 0].format = Constant.FormatVLegendeBright;
                    RuntimeInfo[2, 0].format.width = 25;
                    RuntimeInfo[2, 0].format.prozent = false;
                    RuntimeInfo[2, 1].format = Constant.FormatValueBright;
                    RuntimeInfo[2, 2].format = Constant.FormatValueBright;
                    RuntimeInfo[2, 2].format.align = Alignment.right;
                    RuntimeInfo[2, 3].format = Constant.FormatValueBright;
                    RuntimeInfo[2, 3].format.align = Alignment.left;
                    RuntimeInfo[2, 3].format.width = 300;
                    RuntimeInfo[2, 3].format.prozent = false;

                    RuntimeInfo[3, 0].format = Constant.FormatVLegendeBright;
                    RuntimeInfo[3, 0].format.width = 25;
                    RuntimeInfo[3, 0].format.prozent = false;
                    RuntimeInfo[3, 1].format = Constant.FormatValueBright;
                    RuntimeInfo[3, 2].format = Constant.FormatValueBright;
                    RuntimeInfo[3, 2].format.align = Alignment.right;
                    RuntimeInfo[3, 3].format = Constant.FormatValueBright;
                    RuntimeInfo[3, 3].format.align = Alignment.left;
                    RuntimeInfo[3, 3].format.width = 300;
                    RuntimeInfo[3, 3].format.prozent = false;

                    RuntimeInfo[4, 0].format = Constant.FormatVLegendeBright;
                    RuntimeInfo[4, 0].format.width = 25;
                    RuntimeInfo[4, 0].format.prozent = false;
                    RuntimeInfo[4, 1].format = Constant.FormatValueBright;
                    RuntimeInfo[4, 2].format = Constant.FormatValueBright;
                    RuntimeInfo[4, 2].format.align = Alignment.right;
                    RuntimeInfo[4, 3].format = Constant.FormatValueBright;
                    RuntimeInfo[4, 3].format.align = Alignment.left;
                    RuntimeInfo[4, 3].format.width = 300;
                    RuntimeInfo[4, 3].format.prozent = false;

                    RuntimeInfo[5, 0].format = Constant.FormatVLegendeBright;
                    RuntimeInfo[5, 0].format.width = 25;
                    RuntimeInfo[5, 0].format.prozent = false;
                    RuntimeInfo[5, 1].format = Constant.FormatValueBright;
                    RuntimeInfo[5, 2].format = Constant.FormatValueBright;
                    RuntimeInfo[5, 2].format.align = Alignment.right;
                    RuntimeInfo[5, 3].format = Constant.FormatValueBright;
                    RuntimeInfo[5, 3].format.align = Alignment.left;
                    RuntimeInfo[5, 3].format.width = 300;
                    RuntimeInfo[5, 3].format.prozent = false;

#endregion

#region "RuntimeInfo BD38"

                    // Reset section under label node ID38: eight rows fed by DataFields 45 to 52
                    // in order. Its banner is built the same way as the summary table's.
                    string sResetRuntimeInfo = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Lable", "???"));
                    // Nine rows by four columns: a header plus eight data rows, with the same
                    // column meaning as the summary table.
                    HtmlTabField[,] ResetRuntimeInfo = new HtmlTabField[9, 4];

                    ResetRuntimeInfo[0, 0].value = "N°";
                    ResetRuntimeInfo[0, 1].value = rm.GetString("RIO_Desc");
                    ResetRuntimeInfo[0, 2].value = rm.GetString("RIO_Value");
                    ResetRuntimeInfo[0, 3].value = rm.GetString("RIO_Unit");

                    // Row 1 shows field 45 as a duration. Rows 2 to 8 show fields 46 to 52 through
                    // plain ToString, so those values appear without thousands formatting or time
                    // formatting.
                    ResetRuntimeInfo[1, 0].value = "1";
                    ResetRuntimeInfo[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetBetriebsZeit", "???");
                    // Field 45 is the only duration in this grid and uses
                    // RuntimeHelpers.GetTimeString like the summary durations; every row checks
                    // its own field's validity.
                    if (dataObject.RuntimeData.DataFields[45].DataIsValid)
                        ResetRuntimeInfo[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[45].Value);
                    else
                        ResetRuntimeInfo[1, 2].value = none;
                    ResetRuntimeInfo[1, 3].value = strUnitTime;

                    ResetRuntimeInfo[2, 0].value = "2";
                    ResetRuntimeInfo[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetCode", "???");
                    if (dataObject.RuntimeData.DataFields[46].DataIsValid)
                        ResetRuntimeInfo[2, 2].value = dataObject.RuntimeData.DataFields[46].Value.ToString();
                    else
                        ResetRuntimeInfo[2, 2].value = none;
                    ResetRuntimeInfo[2, 3].value = "Hex";

                    ResetRuntimeInfo[3, 0].value = "3";
                    ResetRuntimeInfo[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetCodeSR", "???");
                    if (dataObject.RuntimeData.DataFields[47].DataIsValid)
                        ResetRuntimeInfo[3, 2].value = dataObject.RuntimeData.DataFields[47].Value.ToString();
                    else
                        ResetRuntimeInfo[3, 2].value = none;
                    ResetRuntimeInfo[3, 3].value = "Hex";

                    ResetRuntimeInfo[4, 0].value = "4";
                    ResetRuntimeInfo[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetGang", "???");
                    if (dataObject.RuntimeData.DataFields[48].DataIsValid)
                        ResetRuntimeInfo[4, 2].value = dataObject.RuntimeData.DataFields[48].Value.ToString();
                    else
                        ResetRuntimeInfo[4, 2].value = none;
                    ResetRuntimeInfo[4, 3].value = strUnitNumber;

                    ResetRuntimeInfo[5, 0].value = "5";
                    ResetRuntimeInfo[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetNaechsterGang", "???");
                    if (dataObject.RuntimeData.DataFields[49].DataIsValid)
                        ResetRuntimeInfo[5, 2].value = dataObject.RuntimeData.DataFields[49].Value.ToString();
                    else
                        ResetRuntimeInfo[5, 2].value = none;
                    ResetRuntimeInfo[5, 3].value = strUnitNumber;

                    ResetRuntimeInfo[6, 0].value = "6";
                    ResetRuntimeInfo[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetLastgeber", "???");
                    if (dataObject.RuntimeData.DataFields[50].DataIsValid)
                        ResetRuntimeInfo[6, 2].value = dataObject.RuntimeData.DataFields[50].Value.ToString();
                    else
                        ResetRuntimeInfo[6, 2].value = none;
                    ResetRuntimeInfo[6, 3].value = strUnitNumber;

                    ResetRuntimeInfo[7, 0].value = "7";
                    ResetRuntimeInfo[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetRetarderstufe", "???");
                    if (dataObject.RuntimeData.DataFields[51].DataIsValid)
                        ResetRuntimeInfo[7, 2].value = dataObject.RuntimeData.DataFields[51].Value.ToString();
                    else
                        ResetRuntimeInfo[7, 2].value = none;
                    ResetRuntimeInfo[7, 3].value = strUnitNumber;

                    ResetRuntimeInfo[8, 0].value = "8";
                    ResetRuntimeInfo[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID38", "Item", "resetAbtriebsfrequenz", "???");
                    if (dataObject.RuntimeData.DataFields[52].DataIsValid)
                        ResetRuntimeInfo[8, 2].value = dataObject.RuntimeData.DataFields[52].Value.ToString();
                    else
                        ResetRuntimeInfo[8, 2].value = none;
                    // Field 52 is the only row here with the Hz unit; the other rows carry Hex,
                    // the number unit or the time pattern.
                    ResetRuntimeInfo[8, 3].value = "Hz";

                    // Formatting for this grid follows the summary table cell by cell: blue header
                    // presets, a number column of width 25, right-aligned values, and a
                    // left-aligned unit column of width 300.
                    ResetRuntimeInfo[0, 0].format = Constant.FormatHLegendBlueBright;
                    ResetRuntimeInfo[0, 0].format.width = 25;
                    ResetRuntimeInfo[0, 0].format.prozent = false;
                    ResetRuntimeInfo[0, 1].format = Constant.FormatHLegendBlueBright;
                    ResetRuntimeInfo[0, 2].format = Constant.FormatHLegendBlueBright;
                    ResetRuntimeInfo[0, 2].format.align = Alignment.right;
                    ResetRuntimeInfo[0, 3].format = Constant.FormatHLegendBlueBright;
                    ResetRuntimeInfo[0, 3].format.align = Alignment.left;
                    ResetRuntimeInfo[0, 3].format.width = 300;
                    ResetRuntimeInfo[0, 3].format.prozent = false;

                    ResetRuntimeInfo[1, 0].format = Constant.FormatVLegendeBright;
                    ResetRuntimeInfo[1, 0].format.width = 25;
                    ResetRuntimeInfo[1, 0].format.prozent = false;
                    ResetRuntimeInfo[1, 1].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[1, 2].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[1, 2].format.align = Alignment.right;
                    ResetRuntimeInfo[1, 3].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[1, 3].format.align = Alignment.left;
                    ResetRuntimeInfo[1, 3].format.width = 300;
                    ResetRuntimeInfo[1, 3].format.prozent = false;

                    ResetRuntimeInfo[2, 0].format = Constant.FormatVLegendeBright;
                    ResetRuntimeInfo[2, 0].format.width = 25;
                    ResetRuntimeInfo[2, 0].format.prozent = false;
                    ResetRuntimeInfo[2, 1].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[2, 2].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[2, 2].format.align = Alignment.right;
                    ResetRuntimeInfo[2, 3].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[2, 3].format.align = Alignment.left;
                    ResetRuntimeInfo[2, 3].format.width = 300;
                    ResetRuntimeInfo[2, 3].format.prozent = false;

                    ResetRuntimeInfo[3, 0].format = Constant.FormatVLegendeBright;
                    ResetRuntimeInfo[3, 0].format.width = 25;
                    ResetRuntimeInfo[3, 0].format.prozent = false;
                    ResetRuntimeInfo[3, 1].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[3, 2].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[3, 2].format.align = Alignment.right;
                    ResetRuntimeInfo[3, 3].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[3, 3].format.align = Alignment.left;
                    ResetRuntimeInfo[3, 3].format.width = 300;
                    ResetRuntimeInfo[3, 3].format.prozent = false;

                    ResetRuntimeInfo[4, 0].format = Constant.FormatVLegendeBright;
                    ResetRuntimeInfo[4, 0].format.width = 25;
                    ResetRuntimeInfo[4, 0].format.prozent = false;
                    ResetRuntimeInfo[4, 1].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[4, 2].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[4, 2].format.align = Alignment.right;
                    ResetRuntimeInfo[4, 3].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[4, 3].format.align = Alignment.left;
                    ResetRuntimeInfo[4, 3].format.width = 300;
                    ResetRuntimeInfo[4, 3].format.prozent = false;

                    ResetRuntimeInfo[5, 0].format = Constant.FormatVLegendeBright;
                    ResetRuntimeInfo[5, 0].format.width = 25;
                    ResetRuntimeInfo[5, 0].format.prozent = false;
                    ResetRuntimeInfo[5, 1].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[5, 2].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[5, 2].format.align = Alignment.right;
                    ResetRuntimeInfo[5, 3].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[5, 3].format.align = Alignment.left;
                    ResetRuntimeInfo[5, 3].format.width = 300;
                    ResetRuntimeInfo[5, 3].format.prozent = false;

                    ResetRuntimeInfo[6, 0].format = Constant.FormatVLegendeBright;
                    ResetRuntimeInfo[6, 0].format.width = 25;
                    ResetRuntimeInfo[6, 0].format.prozent = false;
                    ResetRuntimeInfo[6, 1].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[6, 2].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[6, 2].format.align = Alignment.right;
                    ResetRuntimeInfo[6, 3].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[6, 3].format.align = Alignment.left;
                    ResetRuntimeInfo[6, 3].format.width = 300;
                    ResetRuntimeInfo[6, 3].format.prozent = false;

                    ResetRuntimeInfo[7, 0].format = Constant.FormatVLegendeBright;
                    ResetRuntimeInfo[7, 0].format.width = 25;
                    ResetRuntimeInfo[7, 0].format.prozent = false;
                    ResetRuntimeInfo[7, 1].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[7, 2].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[7, 2].format.align = Alignment.right;
                    ResetRuntimeInfo[7, 3].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[7, 3].format.align = Alignment.left;
                    ResetRuntimeInfo[7, 3].format.width = 300;
                    ResetRuntimeInfo[7, 3].format.prozent = false;

                    ResetRuntimeInfo[8, 0].format = Constant.FormatVLegendeBright;
                    ResetRuntimeInfo[8, 0].format.width = 25;
                    ResetRuntimeInfo[8, 0].format.prozent = false;
                    ResetRuntimeInfo[8, 1].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[8, 2].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[8, 2].format.align = Alignment.right;
                    ResetRuntimeInfo[8, 3].format = Constant.FormatValueBright;
                    ResetRuntimeInfo[8, 3].format.align = Alignment.left;
                    ResetRuntimeInfo[8, 3].format.width = 300;
                    ResetRuntimeInfo[8, 3].format.prozent = false;

#endregion

#region "Temperature BD00"

                    // ID00 section, which compares three fields with a reference. Row 1 shows
                    // field 3 as the reference. Rows 2, 3 and 4 show fields 69, 85 and 101, and
                    // each gets the status "OK" or "Not OK" depending on whether its text equals
                    // the reference text.
                    string sTempRuntimeInfo = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Lable", "???"));
                    // Five rows by four columns. Unlike the other four-column grids, the column
                    // order is number, description, status, value, so column 2 holds the
                    // comparison result and column 3 the raw number.
                    HtmlTabField[,] TempRuntimeInfo = new HtmlTabField[5, 4];

                    TempRuntimeInfo[0, 0].value = "N°";
                    TempRuntimeInfo[0, 1].value = rm.GetString("RIO_Desc");
                    // The status column has an empty header text.
                    TempRuntimeInfo[0, 2].value = "";
                    TempRuntimeInfo[0, 3].value = rm.GetString("RIO_Value");

                    // Row numbers are literal strings here as elsewhere; the status and value
                    // columns are filled per row below.
                    TempRuntimeInfo[1, 0].value = "1";
                    TempRuntimeInfo[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B1", "???");
                    // Row 1 is the reference, so its status is the literal "OK" and is not
                    // compared. Its value comes from field 3, the same field the summary table
                    // shows as a counter, but here it goes through plain ToString.
                    TempRuntimeInfo[1, 2].value = "OK";
                    // Validity is checked per field rather than for the grid as a whole, because
                    // each row stands on its own apart from the comparison.
                    if (dataObject.RuntimeData.DataFields[3].DataIsValid)
                        TempRuntimeInfo[1, 3].value = dataObject.RuntimeData.DataFields[3].Value.ToString();
                    else
                        TempRuntimeInfo[1, 3].value = none;

                    TempRuntimeInfo[2, 0].value = "2";
                    TempRuntimeInfo[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B2", "???");
                    // Field 69 is first written as plain text, because the status decision below
                    // compares text rather than numbers.
                    if (dataObject.RuntimeData.DataFields[69].DataIsValid)
                        TempRuntimeInfo[2, 3].value = dataObject.RuntimeData.DataFields[69].Value.ToString();
                    else
                        TempRuntimeInfo[2, 3].value = none;
                    // The comparison is string equality of the two value cells. For example, a
                    // reference of "12" and a field 69 of "12" give OK, while "13" gives Not OK.
                    // If both fields are invalid, both cells hold "n.a." and the result is OK. If
                    // only one is invalid, "n.a." against a number gives Not OK.
                    if (TempRuntimeInfo[2, 3].value == TempRuntimeInfo[1, 3].value)
                        TempRuntimeInfo[2, 2].value = "OK";
                    else
                        TempRuntimeInfo[2, 2].value = "Not OK";

                    TempRuntimeInfo[3, 0].value = "3";
                    TempRuntimeInfo[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B3", "???");
                    // Field 85 follows the same pattern: its text is compared against row 1's
                    // text.
                    if (dataObject.RuntimeData.DataFields[85].DataIsValid)
                        TempRuntimeInfo[3, 3].value = dataObject.RuntimeData.DataFields[85].Value.ToString();
                    else
                        TempRuntimeInfo[3, 3].value = none;
                    // The status depends only on text equality with row 1, so formatting
                    // differences, such as leading zeros, would count as Not OK.
                    if (TempRuntimeInfo[3, 3].value == TempRuntimeInfo[1, 3].value)
                        TempRuntimeInfo[3, 2].value = "OK";
                    else
                        TempRuntimeInfo[3, 2].value = "Not OK";

                    TempRuntimeInfo[4, 0].value = "3";
                    TempRuntimeInfo[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID00", "Item", "B4", "???");
                    // Field 101 is the last compared field and uses the same string comparison
                    // against the reference.
                    if (dataObject.RuntimeData.DataFields[101].DataIsValid)
                        TempRuntimeInfo[4, 3].value = dataObject.RuntimeData.DataFields[101].Value.ToString();
                    else
                        TempRuntimeInfo[4, 3].value = none;
                    if (TempRuntimeInfo[4, 3].value == TempRuntimeInfo[1, 3].value)
                        TempRuntimeInfo[4, 2].value = "OK";
                    else
                        TempRuntimeInfo[4, 2].value = "Not OK";

                    // In the header, columns 2 and 3 are widened to 300. Neither the status header
                    // nor the value header gets an explicit alignment, so both keep whatever the
                    // preset specifies.
                    TempRuntimeInfo[0, 0].format = Constant.FormatHLegendBlueBright;
                    TempRuntimeInfo[0, 0].format.width = 25;
                    TempRuntimeInfo[0, 0].format.prozent = false;
                    TempRuntimeInfo[0, 1].format = Constant.FormatHLegendBlueBright;
                    TempRuntimeInfo[0, 2].format = Constant.FormatHLegendBlueBright;
                    // Header cells of the status and value columns get width 300 with prozent
                    // false, matching the data cells below.
                    TempRuntimeInfo[0, 2].format.width = 300;
                    TempRuntimeInfo[0, 2].format.prozent = false;
                    TempRuntimeInfo[0, 3].format = Constant.FormatHLegendBlueBright;
                    TempRuntimeInfo[0, 3].format.width = 300;
                    TempRuntimeInfo[0, 3].format.prozent = false;

                    TempRuntimeInfo[1, 0].format = Constant.FormatVLegendeBright;
                    TempRuntimeInfo[1, 0].format.width = 25;
                    TempRuntimeInfo[1, 0].format.prozent = false;
                    TempRuntimeInfo[1, 1].format = Constant.FormatValueBright;
                    TempRuntimeInfo[1, 2].format = Constant.FormatValueBright;
                    // The status cell starts from the normal value preset and switches to
                    // FormatHLegendRed only when its text is not "OK". For row 1 the text is the
                    // literal set above, so the normal preset stays.
                    if (TempRuntimeInfo[1, 2].value != "OK")
                        TempRuntimeInfo[1, 2].format = Constant.FormatHLegendRed;
                    // Alignment and width are applied after the possible switch to the red preset,
                    // so a red cell is also centred and sized. Setting them before the switch
                    // would lose them, because assigning format replaces the cell's whole format.
                    TempRuntimeInfo[1, 2].format.align = Alignment.center;
                    TempRuntimeInfo[1, 2].format.width = 300;
                    TempRuntimeInfo[1, 2].format.prozent = false;
                    TempRuntimeInfo[1, 3].format = Constant.FormatValueBright;
                    TempRuntimeInfo[1, 3].format.width = 300;
                    TempRuntimeInfo[1, 3].format.prozent = false;

                    TempRuntimeInfo[2, 0].format = Constant.FormatVLegendeBright;
                    TempRuntimeInfo[2, 0].format.width = 25;
                    TempRuntimeInfo[2, 0].format.prozent = false;
                    TempRuntimeInfo[2, 1].format = Constant.FormatValueBright;
                    TempRuntimeInfo[2, 2].format = Constant.FormatValueBright;
                    // Rows 2 to 4 repeat the red-on-mismatch rule, so a Not OK status from the
                    // comparison above is the only way a cell here turns red.
                    if (TempRuntimeInfo[2, 2].value != "OK")
                        TempRuntimeInfo[2, 2].format = Constant.FormatHLegendRed;
                    TempRuntimeInfo[2, 2].format.align = Alignment.center;
                    TempRuntimeInfo[2, 2].format.width = 300;
                    TempRuntimeInfo[2, 2].format.prozent = false;
                    TempRuntimeInfo[2, 3].format = Constant.FormatValueBright;
                    TempRuntimeInfo[2, 3].format.width = 300;
                    TempRuntimeInfo[2, 3].format.prozent = false;

                    TempRuntimeInfo[3, 0].format = Constant.FormatVLegendeBright;
                    TempRuntimeInfo[3, 0].format.width = 25;
                    TempRuntimeInfo[3, 0].format.prozent = false;
                    TempRuntimeInfo[3, 1].format = Constant.FormatValueBright;
                    TempRuntimeInfo[3, 2].format = Constant.FormatValueBright;
                    if (TempRuntimeInfo[3, 2].value != "OK")
                        TempRuntimeInfo[3, 2].format = Constant.FormatHLegendRed;
                    TempRuntimeInfo[3, 2].format.align = Alignment.center;
                    TempRuntimeInfo[3, 2].format.width = 300;
                    TempRuntimeInfo[3, 2].format.prozent = false;
                    TempRuntimeInfo[3, 3].format = Constant.FormatValueBright;
                    TempRuntimeInfo[3, 3].format.width = 300;
                    TempRuntimeInfo[3, 3].format.prozent = false;

                    TempRuntimeInfo[4, 0].format = Constant.FormatVLegendeBright;
                    TempRuntimeInfo[4, 0].format.width = 25;
                    TempRuntimeInfo[4, 0].format.prozent = false;
                    TempRuntimeInfo[4, 1].format = Constant.FormatValueBright;
                    TempRuntimeInfo[4, 2].format = Constant.FormatValueBright;
                    if (TempRuntimeInfo[4, 2].value != "OK")
                        TempRuntimeInfo[4, 2].format = Constant.FormatHLegendRed;
                    TempRuntimeInfo[4, 2].format.align = Alignment.center;
                    TempRuntimeInfo[4, 2].format.width = 300;
                    TempRuntimeInfo[4, 2].format.prozent = false;
                    TempRuntimeInfo[4, 3].format = Constant.FormatValueBright;
                    TempRuntimeInfo[4, 3].format.width = 300;
                    TempRuntimeInfo[4, 3].format.prozent = false;

#endregion

#region "Temperature BD37"

                    // ID37 section: twelve rows of dwell times from DataFields 32 to 43, each with
                    // its share of the table total and a bar. The labels depend on the unit
                    // system; see the suffix below.
                    string sTempOil  = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Lable", "???"));
                    // Thirteen rows by five columns: a header plus twelve data rows, with columns
                    // for number, class label, dwell time, percentage and bar image.
                    HtmlTabField[,] TempOil= new HtmlTabField[13, 5];

                    TempOil[0, 0].value = "N°";
                    TempOil[0, 1].value = rm.GetString("RIO_TempClass");
                    TempOil[0, 2].value = rm.GetString("RIO_Dwell");
                    TempOil[0, 3].value = rm.GetString("RIO_Relative");
                    TempOil[0, 4].value = rm.GetString("RIO_Bar");

                    // All thirteen fields 32 to 44 must be valid before any row is filled. A
                    // single invalid field sends the whole table to the fallback branch, where
                    // every row shows "n.a." and a width-1 bar, instead of blanking only that row.
                    if (dataObject.RuntimeData.DataFields[32].DataIsValid &&
                         dataObject.RuntimeData.DataFields[33].DataIsValid &&
                         dataObject.RuntimeData.DataFields[34].DataIsValid &&
                         dataObject.RuntimeData.DataFields[35].DataIsValid &&
                         dataObject.RuntimeData.DataFields[36].DataIsValid &&
                         dataObject.RuntimeData.DataFields[37].DataIsValid &&
                         dataObject.RuntimeData.DataFields[38].DataIsValid &&
                         dataObject.RuntimeData.DataFields[39].DataIsValid &&
                         dataObject.RuntimeData.DataFields[40].DataIsValid &&
                         dataObject.RuntimeData.DataFields[41].DataIsValid &&
                         dataObject.RuntimeData.DataFields[42].DataIsValid &&
                         dataObject.RuntimeData.DataFields[43].DataIsValid &&
                         dataObject.RuntimeData.DataFields[44].DataIsValid)
                    {
                        // Sum of fields 32 to 44 as Int64. Field 44 enters the total but has no
                        // row of its own, so the displayed percentages add up to 100 only when
                        // field 44 is 0. Example: fields 32 and 33 at 1800 each and all others 0
                        // give a total of 3600, so each of the first two rows shows 50 %.
                        Int64 tTOBD37_All =
                            dataObject.RuntimeData.DataFields[32].Value +
                            dataObject.RuntimeData.DataFields[33].Value +
                            dataObject.RuntimeData.DataFields[34].Value +
                            dataObject.RuntimeData.DataFields[35].Value +
                            dataObject.RuntimeData.DataFields[36].Value +
                            dataObject.RuntimeData.DataFields[37].Value +
                            dataObject.RuntimeData.DataFields[38].Value +
                            dataObject.RuntimeData.DataFields[39].Value +
                            dataObject.RuntimeData.DataFields[40].Value +
                            dataObject.RuntimeData.DataFields[41].Value +
                            dataObject.RuntimeData.DataFields[42].Value +
                            dataObject.RuntimeData.DataFields[43].Value +
                            dataObject.RuntimeData.DataFields[44].Value;

                        TempOil[0, 0].value = "N°";
                        TempOil[0, 1].value = rm.GetString("RIO_TempClass");
                        TempOil[0, 2].value = rm.GetString("RIO_Dwell");
                        TempOil[0, 3].value = rm.GetString("RIO_Relative");
                        TempOil[0, 4].value = rm.GetString("RIO_Bar");

                        // Unit suffix for the label keys. With the US unit setting, every key gets
                        // "_US" appended, so zeitOelTempKleiner_50 becomes
                        // zeitOelTempKleiner_50_US. Any other unit setting uses the plain keys.
                        string sUnitSuff = "";
                        if (Settings.Instance.AllSettings.ApplicationSets.Unit == Units.US)
                            sUnitSuff = "_US";

                        TempOil[1, 0].value = "1";
                        // Each label lookup combines the base key with the suffix chosen above;
                        // the dwell and percentage cells do not depend on the unit setting.
                        TempOil[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_50" + sUnitSuff, "???");
                        // Dwell time column: the raw field value formatted through
                        // RuntimeHelpers.GetTimeString.
                        TempOil[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[32].Value);
                        // Share of the table total in percent, computed in double because the
                        // literal 100.0 promotes the whole expression. Example: a field of 900
                        // with a total of 3600 gives 100.0 * 900 / 3600 = 25.0, which is passed to
                        // RuntimeHelpers.GetIntToProzent for display.
                        TempOil[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[32].Value) / tTOBD37_All);
                        // The bar width in the img tag is twice the percentage, so 100 % gives 200
                        // and 25 % gives 50. The double is concatenated through its default
                        // ToString, which uses the current culture, so fractional widths carry
                        // decimals; one third of the total gives roughly 66.67. The bar image path
                        // is relative to the page file.
                        TempOil[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[32].Value) / tTOBD37_All)) + "' height='16' alt=''>";
                        TempOil[2, 0].value = "2";
                        TempOil[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_59" + sUnitSuff, "???");
                        TempOil[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[33].Value);
                        TempOil[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[33].Value) / tTOBD37_All);
                        TempOil[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[33].Value) / tTOBD37_All)) + "' height='16' alt=''>";
                        TempOil[3, 0].value = "3";
                        TempOil[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_69" + sUnitSuff, "???");
                        TempOil[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[34].Value);
                        TempOil[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[34].Value) / tTOBD37_All);
                        TempOil[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[34].Value) / tTOBD37_All)) + "' height='16' alt=''>";
                        TempOil[4, 0].value = "4";
                        TempOil[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_79" + sUnitSuff, "???");
                        TempOil[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[35].Value);
                        TempOil[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[35].Value) / tTOBD37_All);
                        TempOil[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[35].Value) / tTOBD37_All)) + "' height='16' alt=''>";
                        TempOil[5, 0].value = "5";
                        TempOil[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_89" + sUnitSuff, "???");
                        TempOil[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[36].Value);
                        TempOil[5, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[36].Value) / tTOBD37_All);
                        TempOil[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[36].Value) / tTOBD37_All)) + "' height='16' alt=''>";
                        TempOil[6, 0].value = "6";
                        TempOil[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_99" + sUnitSuff, "???");
                        TempOil[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[37].Value);
                        TempOil[6, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[37].Value) / tTOBD37_All);
                        TempOil[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[37].Value) / tTOBD37_All)) + "' height='16' alt=''>";
                        TempOil[7, 0].value = "7";
                        TempOil[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_109" + sUnitSuff, "???");
                        TempOil[7, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[38].Value);
                        TempOil[7, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[38].Value) / tTOBD37_All);
                        TempOil[7, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[38].Value) / tTOBD37_All)) + "' height='16' alt=''>";
                        TempOil[8, 0].value = "8";
                        TempOil[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_119" + sUnitSuff, "???");
                        TempOil[8, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[39].Value);
                        TempOil[8, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[39].Value) / tTOBD37_All);
                        TempOil[8, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[39].Value) / tTOBD37_All)) + "' height='16' alt=''>";
                        TempOil[9, 0].value = "9";
                        TempOil[9, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_129" + sUnitSuff, "???");
                        TempOil[9, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[40].Value);
                        TempOil[9, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[40].Value) / tTOBD37_All);
                        TempOil[9, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[40].Value) / tTOBD37_All)) + "' height='16' alt=''>";
                        TempOil[10, 0].value = "10";
                        TempOil[10, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_139" + sUnitSuff, "???");
                        TempOil[10, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[41].Value);
                        TempOil[10, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[41].Value) / tTOBD37_All);
                        TempOil[10, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[41].Value) / tTOBD37_All)) + "' height='16' alt=''>";
                        TempOil[11, 0].value = "11";
                        TempOil[11, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempKleiner_149" + sUnitSuff, "???");
                        TempOil[11, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[42].Value);
                        TempOil[11, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[42].Value) / tTOBD37_All);
                        TempOil[11, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[42].Value) / tTOBD37_All)) + "' height='16' alt=''>";
                        TempOil[12, 0].value = "12";
                        // Row 12 uses field 43 and the key zeitOelTempAb150, which does not follow
                        // the zeitOelTempKleiner_ pattern of the rows above, so this key has to be
                        // kept in step with the label file on its own.
                        TempOil[12, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID37", "Item", "zeitOelTempAb150" + sUnitSuff, "???");
                        TempOil[12, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[43].Value);
                        TempOil[12, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[43].Value) / tTOBD37_All);
                        TempOil[12, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[43].Value) / tTOBD37_All)) + "' height='16' alt=''>";
                    }
                    else
                    {
                        // Fallback when any of the thirteen fields is invalid. Row numbers stay,
                        // every text cell, including the description, shows "n.a.", and the bar
                        // gets width 1 instead of a computed width. No label lookup happens in
                        // this branch.
                        TempOil[1, 0].value = "1";
                        TempOil[1, 1].value = none;
                        TempOil[1, 2].value = none;
                        TempOil[1, 3].value = none;
                        // The width is built by concatenating the integer 1 into the string,
                        // giving width='1'.
                        TempOil[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        TempOil[2, 0].value = "2";
                        TempOil[2, 1].value = none;
                        TempOil[2, 2].value = none;
                        TempOil[2, 3].value = none;
                        TempOil[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        TempOil[3, 0].value = "3";
                        TempOil[3, 1].value = none;
                        TempOil[3, 2].value = none;
                        TempOil[3, 3].value = none;
                        TempOil[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        TempOil[4, 0].value = "4";
                        TempOil[4, 1].value = none;
                        TempOil[4, 2].value = none;
                        TempOil[4, 3].value = none;
                        TempOil[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        TempOil[5, 0].value = "5";
                        TempOil[5, 1].value = none;
                        TempOil[5, 2].value = none;
                        TempOil[5, 3].value = none;
                        TempOil[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        TempOil[6, 0].value = "6";
                        TempOil[6, 1].value = none;
                        TempOil[6, 2].value = none;
                        TempOil[6, 3].value = none;
                        TempOil[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        TempOil[7, 0].value = "7";
                        TempOil[7, 1].value = none;
                        TempOil[7, 2].value = none;
                        TempOil[7, 3].value = none;
                        TempOil[7, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        TempOil[8, 0].value = "8";
                        TempOil[8, 1].value = none;
                        TempOil[8, 2].value = none;
                        TempOil[8, 3].value = none;
                        TempOil[8, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        TempOil[9, 0].value = "9";
                        TempOil[9, 1].value = none;
                        TempOil[9, 2].value = none;
                        TempOil[9, 3].value = none;
                        TempOil[9, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        TempOil[10, 0].value = "10";
                        TempOil[10, 1].value = none;
                        TempOil[10, 2].value = none;
                        TempOil[10, 3].value = none;
                        TempOil[10, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        TempOil[11, 0].value = "11";
                        TempOil[11, 1].value = none;
                        TempOil[11, 2].value = none;
                        TempOil[11, 3].value = none;
                        TempOil[11, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        TempOil[12, 0].value = "12";
                        TempOil[12, 1].value = none;
                        TempOil[12, 2].value = none;
                        TempOil[12, 3].value = none;
                        TempOil[12, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                    }

                    // Formatting applies to both branches. The header uses the blue preset, column
                    // 0 gets width 25, and columns 2 to 4 get width 300 with prozent false. Column
                    // 1 keeps its preset untouched.
                    TempOil[0, 0].format = Constant.FormatHLegendBlueBright;
                    TempOil[0, 0].format.width = 25;
                    TempOil[0, 0].format.prozent = false;
                    TempOil[0, 1].format = Constant.FormatHLegendBlueBright;
                    TempOil[0, 2].format = Constant.FormatHLegendBlueBright;
                    TempOil[0, 2].format.width = 300;
                    TempOil[0, 2].format.prozent = false;
                    // Right alignment on the dwell header matches the right-aligned dwell values
                    // below; the bar column keeps its preset alignment.
                    TempOil[0, 2].format.align = Alignment.right;
                    TempOil[0, 3].format = Constant.FormatHLegendBlueBright;
                    TempOil[0, 3].format.width = 300;
                    TempOil[0, 3].format.prozent = false;
                    TempOil[0, 3].format.align = Alignment.right;
                    TempOil[0, 4].format = Constant.FormatHLegendBlueBright;
                    TempOil[0, 4].format.width = 300;
                    TempOil[0, 4].format.prozent = false;
                    // Every data row repeats the same settings with the value presets. The row
                    // indices here must stay within the grid's thirteen rows; an index above 12
                    // would throw and replace the whole page content with the error message.
                    TempOil[1, 0].format = Constant.FormatVLegendeBright;
                    TempOil[1, 0].format.width = 25;
                    TempOil[1, 0].format.prozent = false;
                    TempOil[1, 1].format = Constant.FormatValueBright;
                    TempOil[1, 2].format = Constant.FormatValueBright;
                    TempOil[1, 2].format.width = 300;
                    TempOil[1, 2].format.prozent = false;
                    TempOil[1, 2].format.align = Alignment.right;
                    TempOil[1, 3].format = Constant.FormatValueBright;
                    TempOil[1, 3].format.width = 300;
                    TempOil[1, 3].format.prozent = false;
                    TempOil[1, 3].format.align = Alignment.right;
                    TempOil[1, 4].format = Constant.FormatValueBright;
                    TempOil[1, 4].format.width = 300;
                    TempOil[1, 4].format.prozent = false;
                    TempOil[2, 0].format = Constant.FormatVLegendeBright;
                    TempOil[2, 0].format.width = 25;
                    TempOil[2, 0].format.prozent = false;
                    TempOil[2, 1].format = Constant.FormatValueBright;
                    TempOil[2, 2].format = Constant.FormatValueBright;
                    TempOil[2, 2].format.width = 300;
                    TempOil[2, 2].format.prozent = false;
                    TempOil[2, 2].format.align = Alignment.right;
                    TempOil[2, 3].format = Constant.FormatValueBright;
                    TempOil[2, 3].format.width = 300;
                    TempOil[2, 3].format.prozent = false;
                    TempOil[2, 3].format.align = Alignment.right;
                    TempOil[2, 4].format = Constant.FormatValueBright;
                    TempOil[2, 4].format.width = 300;
                    TempOil[2, 4].format.prozent = false;
                    TempOil[3, 0].format = Constant.FormatVLegendeBright;
                    TempOil[3, 0].format.width = 25;
                    TempOil[3, 0].format.prozent = false;
                    TempOil[3, 1].format = Constant.FormatValueBright;
                    TempOil[3, 2].format = Constant.FormatValueBright;
                    TempOil[3, 2].format.width = 300;
                    TempOil[3, 2].format.prozent = false;
                    TempOil[3, 2].format.align = Alignment.right;
                    TempOil[3, 3].format = Constant.FormatValueBright;
                    TempOil[3, 3].format.width = 300;
                    TempOil[3, 3].format.prozent = false;
                    TempOil[3, 3].format.align = Alignment.right;
                    TempOil[3, 4].format = Constant.FormatValueBright;
                    TempOil[3, 4].format.width = 300;
                    TempOil[3, 4].format.prozent = false;
                    TempOil[4, 0].format = Constant.FormatVLegendeBright;
                    TempOil[4, 0].format.width = 25;
                    TempOil[4, 0].format.prozent = false;
                    TempOil[4, 1].format = Constant.FormatValueBright;
                    TempOil[4, 2].format = Constant.FormatValueBright;
                    TempOil[4, 2].format.width = 300;
                    TempOil[4, 2].format.prozent = false;
                    TempOil[4, 2].format.align = Alignment.right;
                    TempOil[4, 3].format = Constant.FormatValueBright;
                    TempOil[4, 3].format.width = 300;
                    TempOil[4, 3].format.prozent = false;
                    TempOil[4, 3].format.align = Alignment.right;
                    TempOil[4, 4].format = Constant.FormatValueBright;
                    TempOil[4, 4].format.width = 300;
                    TempOil[4, 4].format.prozent = false;
                    TempOil[5, 0].format = Constant.FormatVLegendeBright;
                    TempOil[5, 0].format.width = 25;
                    TempOil[5, 0].format.prozent = false;
                    TempOil[5, 1].format = Constant.FormatValueBright;
                    TempOil[5, 2].format = Constant.FormatValueBright;
                    TempOil[5, 2].format.width = 300;
                    TempOil[5, 2].format.prozent = false;
                    TempOil[5, 2].format.align = Alignment.right;
                    TempOil[5, 3].format = Constant.FormatValueBright;
                    TempOil[5, 3].format.width = 300;
                    TempOil[5, 3].format.prozent = false;
                    TempOil[5, 3].format.align = Alignment.right;
                    TempOil[5, 4].format = Constant.FormatValueBright;
                    TempOil[5, 4].format.width = 300;
                    TempOil[5, 4].format.prozent = false;
                    TempOil[6, 0].format = Constant.FormatVLegendeBright;
                    TempOil[6, 0].format.width = 25;
                    TempOil[6, 0].format.prozent = false;
                    TempOil[6, 1].format = Constant.FormatValueBright;
                    TempOil[6, 2].format = Constant.FormatValueBright;
                    TempOil[6, 2].format.width = 300;
                    TempOil[6, 2].format.prozent = false;
                    TempOil[6, 2].format.align = Alignment.right;
                    TempOil[6, 3].format = Constant.FormatValueBright;
                    TempOil[6, 3].format.width = 300;
                    TempOil[6, 3].format.prozent = false;
                    TempOil[6, 3].format.align = Alignment.right;
                    TempOil[6, 4].format = Constant.FormatValueBright;
                    TempOil[6, 4].format.width = 300;
                    TempOil[6, 4].format.prozent = false;
                    TempOil[7, 0].format = Constant.FormatVLegendeBright;
                    TempOil[7, 0].format.width = 25;
                    TempOil[7, 0].format.prozent = false;
                    TempOil[7, 1].format = Constant.FormatValueBright;
                    TempOil[7, 2].format = Constant.FormatValueBright;
                    TempOil[7, 2].format.width = 300;
                    TempOil[7, 2].format.prozent = false;
                    TempOil[7, 2].format.align = Alignment.right;
                    TempOil[7, 3].format = Constant.FormatValueBright;
                    TempOil[7, 3].format.width = 300;
                    TempOil[7, 3].format.prozent = false;
                    TempOil[7, 3].format.align = Alignment.right;
                    TempOil[7, 4].format = Constant.FormatValueBright;
                    TempOil[7, 4].format.width = 300;
                    TempOil[7, 4].format.prozent = false;
                    TempOil[8, 0].format = Constant.FormatVLegendeBright;
                    TempOil[8, 0].format.width = 25;
                    TempOil[8, 0].format.prozent = false;
                    TempOil[8, 1].format = Constant.FormatValueBright;
                    TempOil[8, 2].format = Constant.FormatValueBright;
                    TempOil[8, 2].format.width = 300;
                    TempOil[8, 2].format.prozent = false;
                    TempOil[8, 2].format.align = Alignment.right;
                    TempOil[8, 3].format = Constant.FormatValueBright;
                    TempOil[8, 3].format.width = 300;
                    TempOil[8, 3].format.prozent = false;
                    TempOil[8, 3].format.align = Alignment.right;
                    TempOil[8, 4].format = Constant.FormatValueBright;
                    TempOil[8, 4].format.width = 300;
                    TempOil[8, 4].format.prozent = false;
                    TempOil[9, 0].format = Constant.FormatVLegendeBright;
                    TempOil[9, 0].format.width = 25;
                    TempOil[9, 0].format.prozent = false;
                    TempOil[9, 1].format = Constant.FormatValueBright;
                    TempOil[9, 2].format = Constant.FormatValueBright;
                    TempOil[9, 2].format.width = 300;
                    TempOil[9, 2].format.prozent = false;
                    TempOil[9, 2].format.align = Alignment.right;
                    TempOil[9, 3].format = Constant.FormatValueBright;
                    TempOil[9, 3].format.width = 300;
                    TempOil[9, 3].format.prozent = false;
                    TempOil[9, 3].format.align = Alignment.right;
                    TempOil[9, 4].format = Constant.FormatValueBright;
                    TempOil[9, 4].format.width = 300;
                    TempOil[9, 4].format.prozent = false;
                    TempOil[10, 0].format = Constant.FormatVLegendeBright;
                    TempOil[10, 0].format.width = 25;
                    TempOil[10, 0].format.prozent = false;
                    TempOil[10, 1].format = Constant.FormatValueBright;
                    TempOil[10, 2].format = Constant.FormatValueBright;
                    TempOil[10, 2].format.width = 300;
                    TempOil[10, 2].format.prozent = false;
                    TempOil[10, 2].format.align = Alignment.right;
                    TempOil[10, 3].format = Constant.FormatValueBright;
                    TempOil[10, 3].format.width = 300;
                    TempOil[10, 3].format.prozent = false;
                    TempOil[10, 3].format.align = Alignment.right;
                    TempOil[10, 4].format = Constant.FormatValueBright;
                    TempOil[10, 4].format.width = 300;
                    TempOil[10, 4].format.prozent = false;
                    TempOil[11, 0].format = Constant.FormatVLegendeBright;
                    TempOil[11, 0].format.width = 25;
                    TempOil[11, 0].format.prozent = false;
                    TempOil[11, 1].format = Constant.FormatValueBright;
                    TempOil[11, 2].format = Constant.FormatValueBright;
                    TempOil[11, 2].format.width = 300;
                    TempOil[11, 2].format.prozent = false;
                    TempOil[11, 2].format.align = Alignment.right;
                    TempOil[11, 3].format = Constant.FormatValueBright;
                    TempOil[11, 3].format.width = 300;
                    TempOil[11, 3].format.prozent = false;
                    TempOil[11, 3].format.align = Alignment.right;
                    TempOil[11, 4].format = Constant.FormatValueBright;
                    TempOil[11, 4].format.width = 300;
                    TempOil[11, 4].format.prozent = false;
                    TempOil[12, 0].format = Constant.FormatVLegendeBright;
                    TempOil[12, 0].format.width = 25;
                    TempOil[12, 0].format.prozent = false;
                    TempOil[12, 1].format = Constant.FormatValueBright;
                    TempOil[12, 2].format = Constant.FormatValueBright;
                    TempOil[12, 2].format.width = 300;
                    TempOil[12, 2].format.prozent = false;
                    TempOil[12, 2].format.align = Alignment.right;
                    TempOil[12, 3].format = Constant.FormatValueBright;
                    TempOil[12, 3].format.width = 300;
                    TempOil[12, 3].format.prozent = false;
                    TempOil[12, 3].format.align = Alignment.right;
                    TempOil[12, 4].format = Constant.FormatValueBright;
                    TempOil[12, 4].format.width = 300;
                    TempOil[12, 4].format.prozent = false;
                    #endregion

#region "Driveclass BD35"

                    // ID35 section: eight dwell-time rows from DataFields 17 to 24, with the same
                    // column layout, percentage rule and bar rule as the ID37 table.
                    string sDriveClassGear = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Lable", "???"));
                    // Nine rows by five columns: a header plus eight data rows.
                    HtmlTabField[,] DriveClassGear = new HtmlTabField[9, 5];
                    DriveClassGear[0, 0].value = "N°";
                    DriveClassGear[0, 1].value = rm.GetString("RIO_Lastgeber");
                    DriveClassGear[0, 2].value = rm.GetString("RIO_Dwell");
                    DriveClassGear[0, 3].value = rm.GetString("RIO_Relative");
                    DriveClassGear[0, 4].value = rm.GetString("RIO_Bar");

                    // All nine fields 17 to 25 must be valid; otherwise every row falls back to
                    // "n.a." with a width-1 bar.
                    if (dataObject.RuntimeData.DataFields[17].DataIsValid &&
                         dataObject.RuntimeData.DataFields[18].DataIsValid &&
                         dataObject.RuntimeData.DataFields[19].DataIsValid &&
                         dataObject.RuntimeData.DataFields[20].DataIsValid &&
                         dataObject.RuntimeData.DataFields[21].DataIsValid &&
                         dataObject.RuntimeData.DataFields[22].DataIsValid &&
                         dataObject.RuntimeData.DataFields[23].DataIsValid &&
                         dataObject.RuntimeData.DataFields[24].DataIsValid &&
                         dataObject.RuntimeData.DataFields[25].DataIsValid)
                    {
                        // Total of fields 17 to 25. Field 25 is counted but has no row, so the
                        // shown percentages reach 100 only when it is 0. Example: fields 17 to 24
                        // at 100 each and field 25 at 200 give a total of 1000, so each shown row
                        // reads 10 % with a bar width of 20.
                        Int64 tTOBD35_All =
                            dataObject.RuntimeData.DataFields[17].Value +
                            dataObject.RuntimeData.DataFields[18].Value +
                            dataObject.RuntimeData.DataFields[19].Value +
                            dataObject.RuntimeData.DataFields[20].Value +
                            dataObject.RuntimeData.DataFields[21].Value +
                            dataObject.RuntimeData.DataFields[22].Value +
                            dataObject.RuntimeData.DataFields[23].Value +
                            dataObject.RuntimeData.DataFields[24].Value +
                            dataObject.RuntimeData.DataFields[25].Value;

                        // Label keys zeitLgStufe0 to zeitLgStufe7 pair with fields 17 to 24, one
                        // per row. Unlike the ID37 keys, they carry no unit suffix.
                        DriveClassGear[1, 0].value = "1";
                        DriveClassGear[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe0", "???");
                        // Durations go through GetTimeString, as in the ID37 table.
                        DriveClassGear[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[17].Value);
                        // Percentage and bar width use the same formula as the ID37 rows: 100 ×
                        // field / total, with the bar twice that.
                        DriveClassGear[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[17].Value) / tTOBD35_All);
                        DriveClassGear[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[17].Value) / tTOBD35_All)) + "' height='16' alt=''>";
                        DriveClassGear[2, 0].value = "2";
                        DriveClassGear[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe1", "???");
                        DriveClassGear[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[18].Value);
                        DriveClassGear[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[18].Value) / tTOBD35_All);
                        DriveClassGear[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[18].Value) / tTOBD35_All)) + "' height='16' alt=''>";
                        DriveClassGear[3, 0].value = "3";
                        DriveClassGear[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe2", "???");
                        DriveClassGear[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[19].Value);
                        DriveClassGear[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[19].Value) / tTOBD35_All);
                        DriveClassGear[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[19].Value) / tTOBD35_All)) + "' height='16' alt=''>";
                        DriveClassGear[4, 0].value = "4";
                        DriveClassGear[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe3", "???");
                        DriveClassGear[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[20].Value);
                        DriveClassGear[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[20].Value) / tTOBD35_All);
                        DriveClassGear[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[20].Value) / tTOBD35_All)) + "' height='16' alt=''>";
                        DriveClassGear[5, 0].value = "5";
                        DriveClassGear[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe4", "???");
                        DriveClassGear[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[21].Value);
                        DriveClassGear[5, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[21].Value) / tTOBD35_All);
                        DriveClassGear[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[21].Value) / tTOBD35_All)) + "' height='16' alt=''>";
                        DriveClassGear[6, 0].value = "6";
                        DriveClassGear[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe5", "???");
                        DriveClassGear[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[22].Value);
                        DriveClassGear[6, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[22].Value) / tTOBD35_All);
                        DriveClassGear[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[22].Value) / tTOBD35_All)) + "' height='16' alt=''>";
                        DriveClassGear[7, 0].value = "7";
                        DriveClassGear[7, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe6", "???");
                        DriveClassGear[7, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[23].Value);
                        DriveClassGear[7, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[23].Value) / tTOBD35_All);
                        DriveClassGear[7, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[23].Value) / tTOBD35_All)) + "' height='16' alt=''>";
                        DriveClassGear[8, 0].value = "8";
                        DriveClassGear[8, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID35", "Item", "zeitLgStufe7", "???");
                        DriveClassGear[8, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[24].Value);
                        DriveClassGear[8, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[24].Value) / tTOBD35_All);
                        DriveClassGear[8, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[24].Value) / tTOBD35_All)) + "' height='16' alt=''>";
                    }
                    else
                    {
                        // Same fallback layout as ID37, here with eight rows.
                        DriveClassGear[1, 0].value = "1";
                        DriveClassGear[1, 1].value = none;
                        DriveClassGear[1, 2].value = none;
                        DriveClassGear[1, 3].value = none;
                        DriveClassGear[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DriveClassGear[2, 0].value = "2";
                        DriveClassGear[2, 1].value = none;
                        DriveClassGear[2, 2].value = none;
                        DriveClassGear[2, 3].value = none;
                        DriveClassGear[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DriveClassGear[3, 0].value = "3";
                        DriveClassGear[3, 1].value = none;
                        DriveClassGear[3, 2].value = none;
                        DriveClassGear[3, 3].value = none;
                        DriveClassGear[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DriveClassGear[4, 0].value = "4";
                        DriveClassGear[4, 1].value = none;
                        DriveClassGear[4, 2].value = none;
                        DriveClassGear[4, 3].value = none;
                        DriveClassGear[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DriveClassGear[5, 0].value = "5";
                        DriveClassGear[5, 1].value = none;
                        DriveClassGear[5, 2].value = none;
                        DriveClassGear[5, 3].value = none;
                        DriveClassGear[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DriveClassGear[6, 0].value = "6";
                        DriveClassGear[6, 1].value = none;
                        DriveClassGear[6, 2].value = none;
                        DriveClassGear[6, 3].value = none;
                        DriveClassGear[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DriveClassGear[7, 0].value = "7";
                        DriveClassGear[7, 1].value = none;
                        DriveClassGear[7, 2].value = none;
                        DriveClassGear[7, 3].value = none;
                        DriveClassGear[7, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DriveClassGear[8, 0].value = "8";
                        DriveClassGear[8, 1].value = none;
                        DriveClassGear[8, 2].value = none;
                        DriveClassGear[8, 3].value = none;
                        DriveClassGear[8, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                    }

                    // Same formatting pattern as ID37: blue header, a number column of width 25,
                    // and 300-wide dwell, percentage and bar columns with dwell and percentage
                    // right-aligned.
                    DriveClassGear[0, 0].format = Constant.FormatHLegendBlueBright;
                    DriveClassGear[0, 0].format.width = 25;
                    DriveClassGear[0, 0].format.prozent = false;
                    DriveClassGear[0, 1].format = Constant.FormatHLegendBlueBright;
                    DriveClassGear[0, 2].format = Constant.FormatHLegendBlueBright;
                    DriveClassGear[0, 2].format.width = 300;
                    DriveClassGear[0, 2].format.prozent = false;
                    DriveClassGear[0, 2].format.align = Alignment.right;
                    DriveClassGear[0, 3].format = Constant.FormatHLegendBlueBright;
                    DriveClassGear[0, 3].format.width = 300;
                    DriveClassGear[0, 3].format.prozent = false;
                    DriveClassGear[0, 3].format.align = Alignment.right;
                    DriveClassGear[0, 4].format = Constant.FormatHLegendBlueBright;
                    DriveClassGear[0, 4].format.width = 300;
                    DriveClassGear[0, 4].format.prozent = false;
                    DriveClassGear[1, 0].format = Constant.FormatVLegendeBright;
                    DriveClassGear[1, 0].format.width = 25;
                    DriveClassGear[1, 0].format.prozent = false;
                    DriveClassGear[1, 1].format = Constant.FormatValueBright;
                    DriveClassGear[1, 2].format = Constant.FormatValueBright;
                    DriveClassGear[1, 2].format.width = 300;
                    DriveClassGear[1, 2].format.prozent = false;
                    DriveClassGear[1, 2].format.align = Alignment.right;
                    DriveClassGear[1, 3].format = Constant.FormatValueBright;
                    DriveClassGear[1, 3].format.width = 300;
                    DriveClassGear[1, 3].format.prozent = false;
                    DriveClassGear[1, 3].format.align = Alignment.right;
                    DriveClassGear[1, 4].format = Constant.FormatValueBright;
                    DriveClassGear[1, 4].format.width = 300;
                    DriveClassGear[1, 4].format.prozent = false;
                    DriveClassGear[2, 0].format = Constant.FormatVLegendeBright;
                    DriveClassGear[2, 0].format.width = 25;
                    DriveClassGear[2, 0].format.prozent = false;
                    DriveClassGear[2, 1].format = Constant.FormatValueBright;
                    DriveClassGear[2, 2].format = Constant.FormatValueBright;
                    DriveClassGear[2, 2].format.width = 300;
                    DriveClassGear[2, 2].format.prozent = false;
                    DriveClassGear[2, 2].format.align = Alignment.right;
                    DriveClassGear[2, 3].format = Constant.FormatValueBright;
                    DriveClassGear[2, 3].format.width = 300;
                    DriveClassGear[2, 3].format.prozent = false;
                    DriveClassGear[2, 3].format.align = Alignment.right;
                    DriveClassGear[2, 4].format = Constant.FormatValueBright;
                    DriveClassGear[2, 4].format.width = 300;
                    DriveClassGear[2, 4].format.prozent = false;
                    DriveClassGear[3, 0].format = Constant.FormatVLegendeBright;
                    DriveClassGear[3, 0].format.width = 25;
                    DriveClassGear[3, 0].format.prozent = false;
                    DriveClassGear[3, 1].format = Constant.FormatValueBright;
                    DriveClassGear[3, 2].format = Constant.FormatValueBright;
                    DriveClassGear[3, 2].format.width = 300;
                    DriveClassGear[3, 2].format.prozent = false;
                    DriveClassGear[3, 2].format.align = Alignment.right;
                    DriveClassGear[3, 3].format = Constant.FormatValueBright;
                    DriveClassGear[3, 3].format.width = 300;
                    DriveClassGear[3, 3].format.prozent = false;
                    DriveClassGear[3, 3].format.align = Alignment.right;
                    DriveClassGear[3, 4].format = Constant.FormatValueBright;
                    DriveClassGear[3, 4].format.width = 300;
                    DriveClassGear[3, 4].format.prozent = false;
                    DriveClassGear[4, 0].format = Constant.FormatVLegendeBright;
                    DriveClassGear[4, 0].format.width = 25;
                    DriveClassGear[4, 0].format.prozent = false;
                    DriveClassGear[4, 1].format = Constant.FormatValueBright;
                    DriveClassGear[4, 2].format = Constant.FormatValueBright;
                    DriveClassGear[4, 2].format.width = 300;
                    DriveClassGear[4, 2].format.prozent = false;
                    DriveClassGear[4, 2].format.align = Alignment.right;
                    DriveClassGear[4, 3].format = Constant.FormatValueBright;
                    DriveClassGear[4, 3].format.width = 300;
                    DriveClassGear[4, 3].format.prozent = false;
                    DriveClassGear[4, 3].format.align = Alignment.right;
                    DriveClassGear[4, 4].format = Constant.FormatValueBright;
                    DriveClassGear[4, 4].format.width = 300;
                    DriveClassGear[4, 4].format.prozent = false;
                    DriveClassGear[5, 0].format = Constant.FormatVLegendeBright;
                    DriveClassGear[5, 0].format.width = 25;
                    DriveClassGear[5, 0].format.prozent = false;
                    DriveClassGear[5, 1].format = Constant.FormatValueBright;
                    DriveClassGear[5, 2].format = Constant.FormatValueBright;
                    DriveClassGear[5, 2].format.width = 300;
                    DriveClassGear[5, 2].format.prozent = false;
                    DriveClassGear[5, 2].format.align = Alignment.right;
                    DriveClassGear[5, 3].format = Constant.FormatValueBright;
                    DriveClassGear[5, 3].format.width = 300;
                    DriveClassGear[5, 3].format.prozent = false;
                    DriveClassGear[5, 3].format.align = Alignment.right;
                    DriveClassGear[5, 4].format = Constant.FormatValueBright;
                    DriveClassGear[5, 4].format.width = 300;
                    DriveClassGear[5, 4].format.prozent = false;
                    DriveClassGear[6, 0].format = Constant.FormatVLegendeBright;
                    DriveClassGear[6, 0].format.width = 25;
                    DriveClassGear[6, 0].format.prozent = false;
                    DriveClassGear[6, 1].format = Constant.FormatValueBright;
                    DriveClassGear[6, 2].format = Constant.FormatValueBright;
                    DriveClassGear[6, 2].format.width = 300;
                    DriveClassGear[6, 2].format.prozent = false;
                    DriveClassGear[6, 2].format.align = Alignment.right;
                    DriveClassGear[6, 3].format = Constant.FormatValueBright;
                    DriveClassGear[6, 3].format.width = 300;
                    DriveClassGear[6, 3].format.prozent = false;
                    DriveClassGear[6, 3].format.align = Alignment.right;
                    DriveClassGear[6, 4].format = Constant.FormatValueBright;
                    DriveClassGear[6, 4].format.width = 300;
                    DriveClassGear[6, 4].format.prozent = false;
                    DriveClassGear[7, 0].format = Constant.FormatVLegendeBright;
                    DriveClassGear[7, 0].format.width = 25;
                    DriveClassGear[7, 0].format.prozent = false;
                    DriveClassGear[7, 1].format = Constant.FormatValueBright;
                    DriveClassGear[7, 2].format = Constant.FormatValueBright;
                    DriveClassGear[7, 2].format.width = 300;
                    DriveClassGear[7, 2].format.prozent = false;
                    DriveClassGear[7, 2].format.align = Alignment.right;
                    DriveClassGear[7, 3].format = Constant.FormatValueBright;
                    DriveClassGear[7, 3].format.width = 300;
                    DriveClassGear[7, 3].format.prozent = false;
                    DriveClassGear[7, 3].format.align = Alignment.right;
                    DriveClassGear[7, 4].format = Constant.FormatValueBright;
                    DriveClassGear[7, 4].format.width = 300;
                    DriveClassGear[7, 4].format.prozent = false;
                    DriveClassGear[8, 0].format = Constant.FormatVLegendeBright;
                    DriveClassGear[8, 0].format.width = 25;
                    DriveClassGear[8, 0].format.prozent = false;
                    DriveClassGear[8, 1].format = Constant.FormatValueBright;
                    DriveClassGear[8, 2].format = Constant.FormatValueBright;
                    DriveClassGear[8, 2].format.width = 300;
                    DriveClassGear[8, 2].format.prozent = false;
                    DriveClassGear[8, 2].format.align = Alignment.right;
                    DriveClassGear[8, 3].format = Constant.FormatValueBright;
                    DriveClassGear[8, 3].format.width = 300;
                    DriveClassGear[8, 3].format.prozent = false;
                    DriveClassGear[8, 3].format.align = Alignment.right;
                    DriveClassGear[8, 4].format = Constant.FormatValueBright;
                    DriveClassGear[8, 4].format.width = 300;
                    DriveClassGear[8, 4].format.prozent = false;

                    #endregion

#region "Drive/Reverse BD36"
                    // ID36 section: six dwell-time rows from DataFields 26 to 31. Here every
                    // summed field has its own row, so the shown shares cover the whole total,
                    // apart from how GetIntToProzent renders them.
                    string sDrReGear = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Lable", "???"));
                    // Seven rows by five columns: a header plus six data rows.
                    HtmlTabField[,] DrReGear = new HtmlTabField[7, 5];
                    DrReGear[0, 0].value = "N°";
                    DrReGear[0, 1].value = rm.GetString("RIO_GearRange");
                    DrReGear[0, 2].value = rm.GetString("RIO_Dwell");
                    DrReGear[0, 3].value = rm.GetString("RIO_Relative");
                    DrReGear[0, 4].value = rm.GetString("RIO_Bar");

                    // All six fields 26 to 31 must be valid for any row to show values.
                    if (dataObject.RuntimeData.DataFields[26].DataIsValid &&
                         dataObject.RuntimeData.DataFields[27].DataIsValid &&
                         dataObject.RuntimeData.DataFields[28].DataIsValid &&
                         dataObject.RuntimeData.DataFields[29].DataIsValid &&
                         dataObject.RuntimeData.DataFields[30].DataIsValid &&
                         dataObject.RuntimeData.DataFields[31].DataIsValid)
                    {

                        // Example: fields 26 to 31 at 600, 300, 0, 0, 0 and 300 give a total of
                        // 1200. The rows then read 50 %, 25 %, 0 %, 0 %, 0 % and 25 %, with bar
                        // widths 100, 50, 0, 0, 0 and 50.
                        Int64 tTOBD36_All =
                            dataObject.RuntimeData.DataFields[26].Value +
                            dataObject.RuntimeData.DataFields[27].Value +
                            dataObject.RuntimeData.DataFields[28].Value +
                            dataObject.RuntimeData.DataFields[29].Value +
                            dataObject.RuntimeData.DataFields[30].Value +
                            dataObject.RuntimeData.DataFields[31].Value;

                        // Row keys zeitNeutral, zeitRueckwaerts, zeitSperrtaste1 to
                        // zeitSperrtaste3 and zeitDTaste pair with fields 26 to 31 in that order.
                        DrReGear[1, 0].value = "1";
                        DrReGear[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitNeutral", "???");
                        DrReGear[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[26].Value);
                        DrReGear[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[26].Value) / tTOBD36_All);
                        DrReGear[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[26].Value) / tTOBD36_All)) + "' height='16' alt=''>";
                        DrReGear[2, 0].value = "2";
                        DrReGear[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitRueckwaerts", "???");
                        DrReGear[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[27].Value);
                        DrReGear[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[27].Value) / tTOBD36_All);
                        DrReGear[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[27].Value) / tTOBD36_All)) + "' height='16' alt=''>";
                        DrReGear[3, 0].value = "3";
                        DrReGear[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste1", "???");
                        DrReGear[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[28].Value);
                        DrReGear[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[28].Value) / tTOBD36_All);
                        DrReGear[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[28].Value) / tTOBD36_All)) + "' height='16' alt=''>";
                        DrReGear[4, 0].value = "4";
                        DrReGear[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste2", "???");
                        DrReGear[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[29].Value);
                        DrReGear[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[29].Value) / tTOBD36_All);
                        DrReGear[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[29].Value) / tTOBD36_All)) + "' height='16' alt=''>";
                        DrReGear[5, 0].value = "5";
                        DrReGear[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitSperrtaste3", "???");
                        DrReGear[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[30].Value);
                        DrReGear[5, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[30].Value) / tTOBD36_All);
                        DrReGear[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[30].Value) / tTOBD36_All)) + "' height='16' alt=''>";
                        DrReGear[6, 0].value = "6";
                        DrReGear[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID36", "Item", "zeitDTaste", "???");
                        DrReGear[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[31].Value);
                        DrReGear[6, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[31].Value) / tTOBD36_All);
                        // Row 6 is the last ID36 row; together the six rows use every field that
                        // entered tTOBD36_All.
                        DrReGear[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[31].Value) / tTOBD36_All)) + "' height='16' alt=''>";
                    }
                    else
                    {
                        // Fallback: six rows of "n.a." with width-1 bars.
                        DrReGear[1, 0].value = "1";
                        DrReGear[1, 1].value = none;
                        DrReGear[1, 2].value = none;
                        DrReGear[1, 3].value = none;
                        DrReGear[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DrReGear[2, 0].value = "2";
                        DrReGear[2, 1].value = none;
                        DrReGear[2, 2].value = none;
                        DrReGear[2, 3].value = none;
                        DrReGear[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DrReGear[3, 0].value = "3";
                        DrReGear[3, 1].value = none;
                        DrReGear[3, 2].value = none;
                        DrReGear[3, 3].value = none;
                        DrReGear[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DrReGear[4, 0].value = "4";
                        DrReGear[4, 1].value = none;
                        DrReGear[4, 2].value = none;
                        DrReGear[4, 3].value = none;
                        DrReGear[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DrReGear[5, 0].value = "5";
                        DrReGear[5, 1].value = none;
                        DrReGear[5, 2].value = none;
                        DrReGear[5, 3].value = none;
                        DrReGear[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DrReGear[6, 0].value = "6";
                        DrReGear[6, 1].value = none;
                        DrReGear[6, 2].value = none;
                        DrReGear[6, 3].value = none;
                        DrReGear[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                    }

                    // Same formatting pattern as the other five-column tables.
                    DrReGear[0, 0].format = Constant.FormatHLegendBlueBright;
                    DrReGear[0, 0].format.width = 25;
                    DrReGear[0, 0].format.prozent = false;
                    DrReGear[0, 1].format = Constant.FormatHLegendBlueBright;
                    DrReGear[0, 2].format = Constant.FormatHLegendBlueBright;
                    DrReGear[0, 2].format.width = 300;
                    DrReGear[0, 2].format.prozent = false;
                    DrReGear[0, 2].format.align = Alignment.right;
                    DrReGear[0, 3].format = Constant.FormatHLegendBlueBright;
                    DrReGear[0, 3].format.width = 300;
                    DrReGear[0, 3].format.prozent = false;
                    DrReGear[0, 3].format.align = Alignment.right;
                    DrReGear[0, 4].format = Constant.FormatHLegendBlueBright;
                    DrReGear[0, 4].format.width = 300;
                    DrReGear[0, 4].format.prozent = false;
                    DrReGear[1, 0].format = Constant.FormatVLegendeBright;
                    DrReGear[1, 0].format.width = 25;
                    DrReGear[1, 0].format.prozent = false;
                    DrReGear[1, 1].format = Constant.FormatValueBright;
                    DrReGear[1, 2].format = Constant.FormatValueBright;
                    DrReGear[1, 2].format.width = 300;
                    DrReGear[1, 2].format.prozent = false;
                    DrReGear[1, 2].format.align = Alignment.right;
                    DrReGear[1, 3].format = Constant.FormatValueBright;
                    DrReGear[1, 3].format.width = 300;
                    DrReGear[1, 3].format.prozent = false;
                    DrReGear[1, 3].format.align = Alignment.right;
                    DrReGear[1, 4].format = Constant.FormatValueBright;
                    DrReGear[1, 4].format.width = 300;
                    DrReGear[1, 4].format.prozent = false;
                    DrReGear[2, 0].format = Constant.FormatVLegendeBright;
                    DrReGear[2, 0].format.width = 25;
                    DrReGear[2, 0].format.prozent = false;
                    DrReGear[2, 1].format = Constant.FormatValueBright;
                    DrReGear[2, 2].format = Constant.FormatValueBright;
                    DrReGear[2, 2].format.width = 300;
                    DrReGear[2, 2].format.prozent = false;
                    DrReGear[2, 2].format.align = Alignment.right;
                    DrReGear[2, 3].format = Constant.FormatValueBright;
                    DrReGear[2, 3].format.width = 300;
                    DrReGear[2, 3].format.prozent = false;
                    DrReGear[2, 3].format.align = Alignment.right;
                    DrReGear[2, 4].format = Constant.FormatValueBright;
                    DrReGear[2, 4].format.width = 300;
                    DrReGear[2, 4].format.prozent = false;
                    DrReGear[3, 0].format = Constant.FormatVLegendeBright;
                    DrReGear[3, 0].format.width = 25;
                    DrReGear[3, 0].format.prozent = false;
                    DrReGear[3, 1].format = Constant.FormatValueBright;
                    DrReGear[3, 2].format = Constant.FormatValueBright;
                    DrReGear[3, 2].format.width = 300;
                    DrReGear[3, 2].format.prozent = false;
                    DrReGear[3, 2].format.align = Alignment.right;
                    DrReGear[3, 3].format = Constant.FormatValueBright;
                    DrReGear[3, 3].format.width = 300;
                    DrReGear[3, 3].format.prozent = false;
                    DrReGear[3, 3].format.align = Alignment.right;
                    DrReGear[3, 4].format = Constant.FormatValueBright;
                    DrReGear[3, 4].format.width = 300;
                    DrReGear[3, 4].format.prozent = false;
                    DrReGear[4, 0].format = Constant.FormatVLegendeBright;
                    DrReGear[4, 0].format.width = 25;
                    DrReGear[4, 0].format.prozent = false;
                    DrReGear[4, 1].format = Constant.FormatValueBright;
                    DrReGear[4, 2].format = Constant.FormatValueBright;
                    DrReGear[4, 2].format.width = 300;
                    DrReGear[4, 2].format.prozent = false;
                    DrReGear[4, 2].format.align = Alignment.right;
                    DrReGear[4, 3].format = Constant.FormatValueBright;
                    DrReGear[4, 3].format.width = 300;
                    DrReGear[4, 3].format.prozent = false;
                    DrReGear[4, 3].format.align = Alignment.right;
                    DrReGear[4, 4].format = Constant.FormatValueBright;
                    DrReGear[4, 4].format.width = 300;
                    DrReGear[4, 4].format.prozent = false;
                    DrReGear[5, 0].format = Constant.FormatVLegendeBright;
                    DrReGear[5, 0].format.width = 25;
                    DrReGear[5, 0].format.prozent = false;
                    DrReGear[5, 1].format = Constant.FormatValueBright;
                    DrReGear[5, 2].format = Constant.FormatValueBright;
                    DrReGear[5, 2].format.width = 300;
                    DrReGear[5, 2].format.prozent = false;
                    DrReGear[5, 2].format.align = Alignment.right;
                    DrReGear[5, 3].format = Constant.FormatValueBright;
                    DrReGear[5, 3].format.width = 300;
                    DrReGear[5, 3].format.prozent = false;
                    DrReGear[5, 3].format.align = Alignment.right;
                    DrReGear[5, 4].format = Constant.FormatValueBright;
                    DrReGear[5, 4].format.width = 300;
                    DrReGear[5, 4].format.prozent = false;
                    DrReGear[6, 0].format = Constant.FormatVLegendeBright;
                    DrReGear[6, 0].format.width = 25;
                    DrReGear[6, 0].format.prozent = false;
                    DrReGear[6, 1].format = Constant.FormatValueBright;
                    DrReGear[6, 2].format = Constant.FormatValueBright;
                    DrReGear[6, 2].format.width = 300;
                    DrReGear[6, 2].format.prozent = false;
                    DrReGear[6, 2].format.align = Alignment.right;
                    DrReGear[6, 3].format = Constant.FormatValueBright;
                    DrReGear[6, 3].format.width = 300;
                    DrReGear[6, 3].format.prozent = false;
                    DrReGear[6, 3].format.align = Alignment.right;
                    DrReGear[6, 4].format = Constant.FormatValueBright;
                    DrReGear[6, 4].format.width = 300;
                    DrReGear[6, 4].format.prozent = false;

#endregion

#region "BD33 StopSwitchgear"
                    // ID33 section: six dwell-time rows from DataFields 5 to 10. Every summed
                    // field is shown, and the layout and formulas match the ID36 table.
                    string sStopSwitchgear = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Lable", "???"));
                    HtmlTabField[,] StopSwitchgear = new HtmlTabField[7, 5];
                    StopSwitchgear[0, 0].value = "N°";
                    StopSwitchgear[0, 1].value = rm.GetString("RIO_DriveClass");
                    StopSwitchgear[0, 2].value = rm.GetString("RIO_Dwell");
                    StopSwitchgear[0, 3].value = rm.GetString("RIO_Relative");
                    StopSwitchgear[0, 4].value = rm.GetString("RIO_Bar");

                    // Fields 5 to 10 must all be valid; any invalid one blanks the whole table.
                    if (dataObject.RuntimeData.DataFields[5].DataIsValid &&
                         dataObject.RuntimeData.DataFields[6].DataIsValid &&
                         dataObject.RuntimeData.DataFields[7].DataIsValid &&
                         dataObject.RuntimeData.DataFields[8].DataIsValid &&
                         dataObject.RuntimeData.DataFields[9].DataIsValid &&
                         dataObject.RuntimeData.DataFields[10].DataIsValid)
                    {

                        // Example: fields 5 to 10 at 0, 400, 400, 200, 0 and 0 give 1000, so rows
                        // 2 to 4 read 40 %, 40 % and 20 %, with bar widths 80, 80 and 40.
                        Int64 tTOBD33_All =
                            dataObject.RuntimeData.DataFields[5].Value +
                            dataObject.RuntimeData.DataFields[6].Value +
                            dataObject.RuntimeData.DataFields[7].Value +
                            dataObject.RuntimeData.DataFields[8].Value +
                            dataObject.RuntimeData.DataFields[9].Value +
                            dataObject.RuntimeData.DataFields[10].Value;

                        // Row keys zeitEKAbschaltung, zeitErsterGang through zeitVierterGang, and
                        // zeitRWGang pair with fields 5 to 10.
                        StopSwitchgear[1, 0].value = "1";
                        StopSwitchgear[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitEKAbschaltung", "???");
                        StopSwitchgear[1, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[5].Value);
                        // Share and bar width use tTOBD33_All. In the example above, field 5 at 0
                        // gives 0.0 % and a bar of width 0, which is different from the fallback's
                        // width 1.
                        StopSwitchgear[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[5].Value) / tTOBD33_All);
                        StopSwitchgear[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[5].Value) / tTOBD33_All)) + "' height='16' alt=''>";
                        StopSwitchgear[2, 0].value = "2";
                        StopSwitchgear[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitErsterGang", "???");
                        StopSwitchgear[2, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[6].Value);
                        StopSwitchgear[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[6].Value) / tTOBD33_All);
                        StopSwitchgear[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[6].Value) / tTOBD33_All)) + "' height='16' alt=''>";
                        StopSwitchgear[3, 0].value = "3";
                        StopSwitchgear[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitZweiterGang", "???");
                        StopSwitchgear[3, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[7].Value);
                        StopSwitchgear[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[7].Value) / tTOBD33_All);
                        StopSwitchgear[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[7].Value) / tTOBD33_All)) + "' height='16' alt=''>";
                        StopSwitchgear[4, 0].value = "4";
                        StopSwitchgear[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitDritterGang", "???");
                        StopSwitchgear[4, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[8].Value);
                        StopSwitchgear[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[8].Value) / tTOBD33_All);
                        StopSwitchgear[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[8].Value) / tTOBD33_All)) + "' height='16' alt=''>";
                        StopSwitchgear[5, 0].value = "5";
                        StopSwitchgear[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitVierterGang", "???");
                        StopSwitchgear[5, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[9].Value);
                        StopSwitchgear[5, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[9].Value) / tTOBD33_All);
                        StopSwitchgear[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[9].Value) / tTOBD33_All)) + "' height='16' alt=''>";
                        StopSwitchgear[6, 0].value = "6";
                        StopSwitchgear[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID33", "Item", "zeitRWGang", "???");
                        StopSwitchgear[6, 2].value = RuntimeHelpers.GetTimeString(dataObject.RuntimeData.DataFields[10].Value);
                        StopSwitchgear[6, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[10].Value) / tTOBD33_All);
                        StopSwitchgear[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[10].Value) / tTOBD33_All)) + "' height='16' alt=''>";

                    }
                    else
                    {
                        // Fallback: six rows of "n.a." with width-1 bars.
                        StopSwitchgear[1, 0].value = "1";
                        StopSwitchgear[1, 1].value = none;
                        StopSwitchgear[1, 2].value = none;
                        StopSwitchgear[1, 3].value = none;
                        StopSwitchgear[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        StopSwitchgear[2, 0].value = "2";
                        StopSwitchgear[2, 1].value = none;
                        StopSwitchgear[2, 2].value = none;
                        StopSwitchgear[2, 3].value = none;
                        StopSwitchgear[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        StopSwitchgear[3, 0].value = "3";
                        StopSwitchgear[3, 1].value = none;
                        StopSwitchgear[3, 2].value = none;
                        StopSwitchgear[3, 3].value = none;
                        StopSwitchgear[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        StopSwitchgear[4, 0].value = "4";
                        StopSwitchgear[4, 1].value = none;
                        StopSwitchgear[4, 2].value = none;
                        StopSwitchgear[4, 3].value = none;
                        StopSwitchgear[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        StopSwitchgear[5, 0].value = "5";
                        StopSwitchgear[5, 1].value = none;
                        StopSwitchgear[5, 2].value = none;
                        StopSwitchgear[5, 3].value = none;
                        StopSwitchgear[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        StopSwitchgear[6, 0].value = "6";
                        StopSwitchgear[6, 1].value = none;
                        StopSwitchgear[6, 2].value = none;
                        StopSwitchgear[6, 3].value = none;
                        StopSwitchgear[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                    }

                    // Same formatting pattern as the duration tables.
                    StopSwitchgear[0, 0].format = Constant.FormatHLegendBlueBright;
                    StopSwitchgear[0, 0].format.width = 25;
                    StopSwitchgear[0, 0].format.prozent = false;
                    StopSwitchgear[0, 1].format = Constant.FormatHLegendBlueBright;
                    StopSwitchgear[0, 2].format = Constant.FormatHLegendBlueBright;
                    StopSwitchgear[0, 2].format.width = 300;
                    StopSwitchgear[0, 2].format.prozent = false;
                    StopSwitchgear[0, 2].format.align = Alignment.right;
                    StopSwitchgear[0, 3].format = Constant.FormatHLegendBlueBright;
                    StopSwitchgear[0, 3].format.width = 300;
                    StopSwitchgear[0, 3].format.prozent = false;
                    StopSwitchgear[0, 3].format.align = Alignment.right;
                    StopSwitchgear[0, 4].format = Constant.FormatHLegendBlueBright;
                    StopSwitchgear[0, 4].format.width = 300;
                    StopSwitchgear[0, 4].format.prozent = false;
                    StopSwitchgear[1, 0].format = Constant.FormatVLegendeBright;
                    StopSwitchgear[1, 0].format.width = 25;
                    StopSwitchgear[1, 0].format.prozent = false;
                    StopSwitchgear[1, 1].format = Constant.FormatValueBright;
                    StopSwitchgear[1, 2].format = Constant.FormatValueBright;
                    StopSwitchgear[1, 2].format.width = 300;
                    StopSwitchgear[1, 2].format.prozent = false;
                    StopSwitchgear[1, 2].format.align = Alignment.right;
                    StopSwitchgear[1, 3].format = Constant.FormatValueBright;
                    StopSwitchgear[1, 3].format.width = 300;
                    StopSwitchgear[1, 3].format.prozent = false;
                    StopSwitchgear[1, 3].format.align = Alignment.right;
                    StopSwitchgear[1, 4].format = Constant.FormatValueBright;
                    StopSwitchgear[1, 4].format.width = 300;
                    StopSwitchgear[1, 4].format.prozent = false;
                    StopSwitchgear[2, 0].format = Constant.FormatVLegendeBright;
                    StopSwitchgear[2, 0].format.width = 25;
                    StopSwitchgear[2, 0].format.prozent = false;
                    StopSwitchgear[2, 1].format = Constant.FormatValueBright;
                    StopSwitchgear[2, 2].format = Constant.FormatValueBright;
                    StopSwitchgear[2, 2].format.width = 300;
                    StopSwitchgear[2, 2].format.prozent = false;
                    StopSwitchgear[2, 2].format.align = Alignment.right;
                    StopSwitchgear[2, 3].format = Constant.FormatValueBright;
                    StopSwitchgear[2, 3].format.width = 300;
                    StopSwitchgear[2, 3].format.prozent = false;
                    StopSwitchgear[2, 3].format.align = Alignment.right;
                    StopSwitchgear[2, 4].format = Constant.FormatValueBright;
                    StopSwitchgear[2, 4].format.width = 300;
                    StopSwitchgear[2, 4].format.prozent = false;
                    StopSwitchgear[3, 0].format = Constant.FormatVLegendeBright;
                    StopSwitchgear[3, 0].format.width = 25;
                    StopSwitchgear[3, 0].format.prozent = false;
                    StopSwitchgear[3, 1].format = Constant.FormatValueBright;
                    StopSwitchgear[3, 2].format = Constant.FormatValueBright;
                    StopSwitchgear[3, 2].format.width = 300;
                    StopSwitchgear[3, 2].format.prozent = false;
                    StopSwitchgear[3, 2].format.align = Alignment.right;
                    StopSwitchgear[3, 3].format = Constant.FormatValueBright;
                    StopSwitchgear[3, 3].format.width = 300;
                    StopSwitchgear[3, 3].format.prozent = false;
                    StopSwitchgear[3, 3].format.align = Alignment.right;
                    StopSwitchgear[3, 4].format = Constant.FormatValueBright;
                    StopSwitchgear[3, 4].format.width = 300;
                    StopSwitchgear[3, 4].format.prozent = false;
                    StopSwitchgear[4, 0].format = Constant.FormatVLegendeBright;
                    StopSwitchgear[4, 0].format.width = 25;
                    StopSwitchgear[4, 0].format.prozent = false;
                    StopSwitchgear[4, 1].format = Constant.FormatValueBright;
                    StopSwitchgear[4, 2].format = Constant.FormatValueBright;
                    StopSwitchgear[4, 2].format.width = 300;
                    StopSwitchgear[4, 2].format.prozent = false;
                    StopSwitchgear[4, 2].format.align = Alignment.right;
                    StopSwitchgear[4, 3].format = Constant.FormatValueBright;
                    StopSwitchgear[4, 3].format.width = 300;
                    StopSwitchgear[4, 3].format.prozent = false;
                    StopSwitchgear[4, 3].format.align = Alignment.right;
                    StopSwitchgear[4, 4].format = Constant.FormatValueBright;
                    StopSwitchgear[4, 4].format.width = 300;
                    StopSwitchgear[4, 4].format.prozent = false;
                    StopSwitchgear[5, 0].format = Constant.FormatVLegendeBright;
                    StopSwitchgear[5, 0].format.width = 25;
                    StopSwitchgear[5, 0].format.prozent = false;
                    StopSwitchgear[5, 1].format = Constant.FormatValueBright;
                    StopSwitchgear[5, 2].format = Constant.FormatValueBright;
                    StopSwitchgear[5, 2].format.width = 300;
                    StopSwitchgear[5, 2].format.prozent = false;
                    StopSwitchgear[5, 2].format.align = Alignment.right;
                    StopSwitchgear[5, 3].format = Constant.FormatValueBright;
                    StopSwitchgear[5, 3].format.width = 300;
                    StopSwitchgear[5, 3].format.prozent = false;
                    StopSwitchgear[5, 3].format.align = Alignment.right;
                    StopSwitchgear[5, 4].format = Constant.FormatValueBright;
                    StopSwitchgear[5, 4].format.width = 300;
                    StopSwitchgear[5, 4].format.prozent = false;
                    StopSwitchgear[6, 0].format = Constant.FormatVLegendeBright;
                    StopSwitchgear[6, 0].format.width = 25;
                    StopSwitchgear[6, 0].format.prozent = false;
                    StopSwitchgear[6, 1].format = Constant.FormatValueBright;
                    StopSwitchgear[6, 2].format = Constant.FormatValueBright;
                    StopSwitchgear[6, 2].format.width = 300;
                    StopSwitchgear[6, 2].format.prozent = false;
                    StopSwitchgear[6, 2].format.align = Alignment.right;
                    StopSwitchgear[6, 3].format = Constant.FormatValueBright;
                    StopSwitchgear[6, 3].format.width = 300;
                    StopSwitchgear[6, 3].format.prozent = false;
                    StopSwitchgear[6, 3].format.align = Alignment.right;
                    StopSwitchgear[6, 4].format = Constant.FormatValueBright;
                    StopSwitchgear[6, 4].format.width = 300;
                    StopSwitchgear[6, 4].format.prozent = false;
                    #endregion

#region "DataSwitchGear BD34"

                    // ID34 section: four counter rows from DataFields 13 to 16. The values are
                    // counts, so the value column uses FormatToThousand instead of GetTimeString.
                    // An extra check on the total decides whether shares are shown at all.
                    string sDataSwitchGear = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Lable", "???"));
                    // Five rows by five columns: a header plus four data rows.
                    HtmlTabField[,] DataSwitchGear = new HtmlTabField[5, 5];
                    DataSwitchGear[0, 0].value = "N°";
                    DataSwitchGear[0, 1].value = rm.GetString("RIO_Shifts");
                    // The third header is RIO_Value rather than RIO_Dwell, because this column
                    // shows counts, not times.
                    DataSwitchGear[0, 2].value = rm.GetString("RIO_Value");
                    DataSwitchGear[0, 3].value = rm.GetString("RIO_Relative");
                    DataSwitchGear[0, 4].value = rm.GetString("RIO_Bar");

                    // First gate: all four fields must be valid; otherwise the outer fallback
                    // below fills the rows.
                    if (dataObject.RuntimeData.DataFields[13].DataIsValid &&
                         dataObject.RuntimeData.DataFields[14].DataIsValid &&
                         dataObject.RuntimeData.DataFields[15].DataIsValid &&
                         dataObject.RuntimeData.DataFields[16].DataIsValid)
                    {

                        // Total of the four counters. Each of them has a row, so the shares cover
                        // the whole total.
                        Int64 tTOBD34_All =
                            dataObject.RuntimeData.DataFields[13].Value +
                            dataObject.RuntimeData.DataFields[14].Value +
                            dataObject.RuntimeData.DataFields[15].Value +
                            dataObject.RuntimeData.DataFields[16].Value;

                        // Second gate: the shares divide by the total, so a total of 0 sends the
                        // table to the "n.a." fallback instead of dividing by zero. Example:
                        // counts 0, 0, 0 and 0 show "n.a." everywhere, while 30, 10, 0 and 0 give
                        // 75 % and 25 %, with bar widths 150 and 50.
                        if (tTOBD34_All > 0)
                        {
                            DataSwitchGear[1, 0].value = "1";
                            DataSwitchGear[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchaltEKABTo1", "???");
                            // Counts go through Converter.sFormat.FormatToThousand, the same
                            // helper used for the counters in the summary table.
                            DataSwitchGear[1, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.DataFields[13].Value);
                            // Shares use the same formula as the duration tables: 100 × count /
                            // total, with a bar width of twice that.
                            DataSwitchGear[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[13].Value) / tTOBD34_All);
                            DataSwitchGear[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[13].Value) / tTOBD34_All)) + "' height='16' alt=''>";
                            DataSwitchGear[2, 0].value = "2";
                            DataSwitchGear[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt1To2", "???");
                            DataSwitchGear[2, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.DataFields[14].Value);
                            DataSwitchGear[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[14].Value) / tTOBD34_All);
                            DataSwitchGear[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[14].Value) / tTOBD34_All)) + "' height='16' alt=''>";
                            DataSwitchGear[3, 0].value = "3";
                            DataSwitchGear[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt2To3", "???");
                            DataSwitchGear[3, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.DataFields[15].Value);
                            DataSwitchGear[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[15].Value) / tTOBD34_All);
                            DataSwitchGear[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[15].Value) / tTOBD34_All)) + "' height='16' alt=''>";
                            DataSwitchGear[4, 0].value = "4";
                            DataSwitchGear[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID34", "Item", "anzahlSchalt3To4", "???");
                            DataSwitchGear[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.DataFields[16].Value);
                            DataSwitchGear[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[16].Value) / tTOBD34_All);
                            DataSwitchGear[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[16].Value) / tTOBD34_All)) + "' height='16' alt=''>";
                        }
                        else
                        {
                            // Inner fallback for a zero total. Its output is identical to the
                            // invalid-field fallback, so the page does not show which of the two
                            // cases occurred.
                            DataSwitchGear[1, 0].value = "1";
                            DataSwitchGear[1, 1].value = none;
                            DataSwitchGear[1, 2].value = none;
                            DataSwitchGear[1, 3].value = none;
                            DataSwitchGear[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            DataSwitchGear[2, 0].value = "2";
                            DataSwitchGear[2, 1].value = none;
                            DataSwitchGear[2, 2].value = none;
                            DataSwitchGear[2, 3].value = none;
                            DataSwitchGear[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            DataSwitchGear[3, 0].value = "3";
                            DataSwitchGear[3, 1].value = none;
                            DataSwitchGear[3, 2].value = none;
                            DataSwitchGear[3, 3].value = none;
                            DataSwitchGear[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            DataSwitchGear[4, 0].value = "4";
                            DataSwitchGear[4, 1].value = none;
                            DataSwitchGear[4, 2].value = none;
                            DataSwitchGear[4, 3].value = none;
                            DataSwitchGear[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        }
                    }
                    else
                    {
                        // Outer fallback for an invalid field; it fills the same cells as the
                        // inner one.
                        DataSwitchGear[1, 0].value = "1";
                        DataSwitchGear[1, 1].value = none;
                        DataSwitchGear[1, 2].value = none;
                        DataSwitchGear[1, 3].value = none;
                        DataSwitchGear[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DataSwitchGear[2, 0].value = "2";
                        DataSwitchGear[2, 1].value = none;
                        DataSwitchGear[2, 2].value = none;
                        DataSwitchGear[2, 3].value = none;
                        DataSwitchGear[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DataSwitchGear[3, 0].value = "3";
                        DataSwitchGear[3, 1].value = none;
                        DataSwitchGear[3, 2].value = none;
                        DataSwitchGear[3, 3].value = none;
                        DataSwitchGear[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        DataSwitchGear[4, 0].value = "4";
                        DataSwitchGear[4, 1].value = none;
                        DataSwitchGear[4, 2].value = none;
                        DataSwitchGear[4, 3].value = none;
                        DataSwitchGear[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                    }
 
                    // Same formatting pattern as the duration tables.
                    DataSwitchGear[0, 0].format = Constant.FormatHLegendBlueBright;
                    DataSwitchGear[0, 0].format.width = 25;
                    DataSwitchGear[0, 0].format.prozent = false;
                    DataSwitchGear[0, 1].format = Constant.FormatHLegendBlueBright;
                    DataSwitchGear[0, 2].format = Constant.FormatHLegendBlueBright;
                    DataSwitchGear[0, 2].format.width = 300;
                    DataSwitchGear[0, 2].format.prozent = false;
                    DataSwitchGear[0, 2].format.align = Alignment.right;
                    DataSwitchGear[0, 3].format = Constant.FormatHLegendBlueBright;
                    DataSwitchGear[0, 3].format.width = 300;
                    DataSwitchGear[0, 3].format.prozent = false;
                    DataSwitchGear[0, 3].format.align = Alignment.right;
                    DataSwitchGear[0, 4].format = Constant.FormatHLegendBlueBright;
                    DataSwitchGear[0, 4].format.width = 300;
                    DataSwitchGear[0, 4].format.prozent = false;
                    DataSwitchGear[1, 0].format = Constant.FormatVLegendeBright;
                    DataSwitchGear[1, 0].format.width = 25;
                    DataSwitchGear[1, 0].format.prozent = false;
                    DataSwitchGear[1, 1].format = Constant.FormatValueBright;
                    DataSwitchGear[1, 2].format = Constant.FormatValueBright;
                    DataSwitchGear[1, 2].format.width = 300;
                    DataSwitchGear[1, 2].format.prozent = false;
                    DataSwitchGear[1, 2].format.align = Alignment.right;
                    DataSwitchGear[1, 3].format = Constant.FormatValueBright;
                    DataSwitchGear[1, 3].format.width = 300;
                    DataSwitchGear[1, 3].format.prozent = false;
                    DataSwitchGear[1, 3].format.align = Alignment.right;
                    DataSwitchGear[1, 4].format = Constant.FormatValueBright;
                    DataSwitchGear[1, 4].format.width = 300;
                    DataSwitchGear[1, 4].format.prozent = false;
                    DataSwitchGear[2, 0].format = Constant.FormatVLegendeBright;
                    DataSwitchGear[2, 0].format.width = 25;
                    DataSwitchGear[2, 0].format.prozent = false;
                    DataSwitchGear[2, 1].format = Constant.FormatValueBright;
                    DataSwitchGear[2, 2].format = Constant.FormatValueBright;
                    DataSwitchGear[2, 2].format.width = 300;
                    DataSwitchGear[2, 2].format.prozent = false;
                    DataSwitchGear[2, 2].format.align = Alignment.right;
                    DataSwitchGear[2, 3].format = Constant.FormatValueBright;
                    DataSwitchGear[2, 3].format.width = 300;
                    DataSwitchGear[2, 3].format.prozent = false;
                    DataSwitchGear[2, 3].format.align = Alignment.right;
                    DataSwitchGear[2, 4].format = Constant.FormatValueBright;
                    DataSwitchGear[2, 4].format.width = 300;
                    DataSwitchGear[2, 4].format.prozent = false;
                    DataSwitchGear[3, 0].format = Constant.FormatVLegendeBright;
                    DataSwitchGear[3, 0].format.width = 25;
                    DataSwitchGear[3, 0].format.prozent = false;
                    DataSwitchGear[3, 1].format = Constant.FormatValueBright;
                    DataSwitchGear[3, 2].format = Constant.FormatValueBright;
                    DataSwitchGear[3, 2].format.width = 300;
                    DataSwitchGear[3, 2].format.prozent = false;
                    DataSwitchGear[3, 2].format.align = Alignment.right;
                    DataSwitchGear[3, 3].format = Constant.FormatValueBright;
                    DataSwitchGear[3, 3].format.width = 300;
                    DataSwitchGear[3, 3].format.prozent = false;
                    DataSwitchGear[3, 3].format.align = Alignment.right;
                    DataSwitchGear[3, 4].format = Constant.FormatValueBright;
                    DataSwitchGear[3, 4].format.width = 300;
                    DataSwitchGear[3, 4].format.prozent = false;
                    DataSwitchGear[4, 0].format = Constant.FormatVLegendeBright;
                    DataSwitchGear[4, 0].format.width = 25;
                    DataSwitchGear[4, 0].format.prozent = false;
                    DataSwitchGear[4, 1].format = Constant.FormatValueBright;
                    DataSwitchGear[4, 2].format = Constant.FormatValueBright;
                    DataSwitchGear[4, 2].format.width = 300;
                    DataSwitchGear[4, 2].format.prozent = false;
                    DataSwitchGear[4, 2].format.align = Alignment.right;
                    DataSwitchGear[4, 3].format = Constant.FormatValueBright;
                    DataSwitchGear[4, 3].format.width = 300;
                    DataSwitchGear[4, 3].format.prozent = false;
                    DataSwitchGear[4, 3].format.align = Alignment.right;
                    DataSwitchGear[4, 4].format = Constant.FormatValueBright;
                    DataSwitchGear[4, 4].format.width = 300;
                    DataSwitchGear[4, 4].format.prozent = false;
                    #endregion

#region "Brakestatus BD39"
                    // ID39 section: six counter rows from DataFields 53 to 58, built like the ID34
                    // table with both the validity gate and the positive-total gate.
                    string sBrakeStatus = GetCommentString(xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Lable", "???"));
                    HtmlTabField[,] BrakeStatus = new HtmlTabField[7, 5];
                    BrakeStatus[0, 0].value = "N°";
                    BrakeStatus[0, 1].value = rm.GetString("RIO_Brakes");
                    BrakeStatus[0, 2].value = rm.GetString("RIO_Value");
                    BrakeStatus[0, 3].value = rm.GetString("RIO_Relative");
                    BrakeStatus[0, 4].value = rm.GetString("RIO_Bar");

                    // All six fields 53 to 58 must be valid.
                    if (dataObject.RuntimeData.DataFields[53].DataIsValid &&
                         dataObject.RuntimeData.DataFields[54].DataIsValid &&
                         dataObject.RuntimeData.DataFields[55].DataIsValid &&
                         dataObject.RuntimeData.DataFields[56].DataIsValid &&
                         dataObject.RuntimeData.DataFields[57].DataIsValid &&
                         dataObject.RuntimeData.DataFields[58].DataIsValid)
                    {

                        // Total over all six counters; every counter has its own row.
                        Int64 tTOBD39_All =
                            dataObject.RuntimeData.DataFields[53].Value +
                            dataObject.RuntimeData.DataFields[54].Value +
                            dataObject.RuntimeData.DataFields[55].Value +
                            dataObject.RuntimeData.DataFields[56].Value +
                            dataObject.RuntimeData.DataFields[57].Value +
                            dataObject.RuntimeData.DataFields[58].Value;

                        // Positive-total gate, as in ID34. Example: counts 5, 5, 0, 0, 0 and 10
                        // give 20, so the rows read 25 %, 25 %, 0 %, 0 %, 0 % and 50 %.
                        if (tTOBD39_All > 0)
                        {
                            BrakeStatus[1, 0].value = "1";
                            BrakeStatus[1, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremse1G", "???");
                            // Counts are formatted with FormatToThousand. Keys anzahlBremse1G,
                            // anzahlBremseAK1 to anzahlBremseAK4 and anzahlBremseFBAUS pair with
                            // fields 53 to 58.
                            BrakeStatus[1, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.DataFields[53].Value);
                            BrakeStatus[1, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[53].Value) / tTOBD39_All);
                            BrakeStatus[1, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[53].Value) / tTOBD39_All)) + "' height='16' alt=''>";
                            BrakeStatus[2, 0].value = "2";
                            BrakeStatus[2, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK1", "???");
                            BrakeStatus[2, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.DataFields[54].Value);
                            BrakeStatus[2, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[54].Value) / tTOBD39_All);
                            BrakeStatus[2, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[54].Value) / tTOBD39_All)) + "' height='16' alt=''>";
                            BrakeStatus[3, 0].value = "3";
                            BrakeStatus[3, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK2", "???");
                            BrakeStatus[3, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.DataFields[55].Value);
                            BrakeStatus[3, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[55].Value) / tTOBD39_All);
                            BrakeStatus[3, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[55].Value) / tTOBD39_All)) + "' height='16' alt=''>";
                            BrakeStatus[4, 0].value = "4";
                            BrakeStatus[4, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK3", "???");
                            BrakeStatus[4, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.DataFields[56].Value);
                            BrakeStatus[4, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[56].Value) / tTOBD39_All);
                            BrakeStatus[4, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[56].Value) / tTOBD39_All)) + "' height='16' alt=''>";
                            BrakeStatus[5, 0].value = "5";
                            BrakeStatus[5, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseAK4", "???");
                            BrakeStatus[5, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.DataFields[57].Value);
                            BrakeStatus[5, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[57].Value) / tTOBD39_All);
                            BrakeStatus[5, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[57].Value) / tTOBD39_All)) + "' height='16' alt=''>";
                            BrakeStatus[6, 0].value = "6";
                            BrakeStatus[6, 1].value = xmlTextaccessBDaxels.GetLanguageNodeBD200("BDdata", "ID39", "Item", "anzahlBremseFBAUS", "???");
                            BrakeStatus[6, 2].value = Converter.sFormat.FormatToThousand(dataObject.RuntimeData.DataFields[58].Value);
                            BrakeStatus[6, 3].value = RuntimeHelpers.GetIntToProzent((100.0 * dataObject.RuntimeData.DataFields[58].Value) / tTOBD39_All);
                            BrakeStatus[6, 4].value = "<img src='../images/BarBlue.png' width='" + (2.0 * ((100.0 * dataObject.RuntimeData.DataFields[58].Value) / tTOBD39_All)) + "' height='16' alt=''>";
                        }
                        else
                        {
                            // Inner fallback for a zero total, identical to the outer one.
                            BrakeStatus[1, 0].value = "1";
                            BrakeStatus[1, 1].value = none;
                            BrakeStatus[1, 2].value = none;
                            BrakeStatus[1, 3].value = none;
                            BrakeStatus[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            BrakeStatus[2, 0].value = "2";
                            BrakeStatus[2, 1].value = none;
                            BrakeStatus[2, 2].value = none;
                            BrakeStatus[2, 3].value = none;
                            BrakeStatus[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            BrakeStatus[3, 0].value = "3";
                            BrakeStatus[3, 1].value = none;
                            BrakeStatus[3, 2].value = none;
                            BrakeStatus[3, 3].value = none;
                            BrakeStatus[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            BrakeStatus[4, 0].value = "4";
                            BrakeStatus[4, 1].value = none;
                            BrakeStatus[4, 2].value = none;
                            BrakeStatus[4, 3].value = none;
                            BrakeStatus[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            BrakeStatus[5, 0].value = "5";
                            BrakeStatus[5, 1].value = none;
                            BrakeStatus[5, 2].value = none;
                            BrakeStatus[5, 3].value = none;
                            BrakeStatus[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                            BrakeStatus[6, 0].value = "6";
                            BrakeStatus[6, 1].value = none;
                            BrakeStatus[6, 2].value = none;
                            BrakeStatus[6, 3].value = none;
                            BrakeStatus[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        }
                    }
                    else
                    {
                        // Outer fallback when any of fields 53 to 58 is invalid.
                        BrakeStatus[1, 0].value = "1";
                        BrakeStatus[1, 1].value = none;
                        BrakeStatus[1, 2].value = none;
                        BrakeStatus[1, 3].value = none;
                        BrakeStatus[1, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        BrakeStatus[2, 0].value = "2";
                        BrakeStatus[2, 1].value = none;
                        BrakeStatus[2, 2].value = none;
                        BrakeStatus[2, 3].value = none;
                        BrakeStatus[2, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        BrakeStatus[3, 0].value = "3";
                        BrakeStatus[3, 1].value = none;
                        BrakeStatus[3, 2].value = none;
                        BrakeStatus[3, 3].value = none;
                        BrakeStatus[3, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        BrakeStatus[4, 0].value = "4";
                        BrakeStatus[4, 1].value = none;
                        BrakeStatus[4, 2].value = none;
                        BrakeStatus[4, 3].value = none;
                        BrakeStatus[4, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        BrakeStatus[5, 0].value = "5";
                        BrakeStatus[5, 1].value = none;
                        BrakeStatus[5, 2].value = none;
                        BrakeStatus[5, 3].value = none;
                        BrakeStatus[5, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                        BrakeStatus[6, 0].value = "6";
                        BrakeStatus[6, 1].value = none;
                        BrakeStatus[6, 2].value = none;
                        BrakeStatus[6, 3].value = none;
                        BrakeStatus[6, 4].value = "<img src='../images/BarBlue.png' width='" + 1 + "' height='16' alt=''>";
                    }

                    // Same formatting pattern as the other five-column tables.
                    BrakeStatus[0, 0].format = Constant.FormatHLegendBlueBright;
                    BrakeStatus[0, 0].format.width = 25;
                    BrakeStatus[0, 0].format.prozent = false;
                    BrakeStatus[0, 1].format = Constant.FormatHLegendBlueBright;
                    BrakeStatus[0, 2].format = Constant.FormatHLegendBlueBright;
                    BrakeStatus[0, 2].format.width = 300;
                    BrakeStatus[0, 2].format.prozent = false;
                    BrakeStatus[0, 2].format.align = Alignment.right;
                    BrakeStatus[0, 3].format = Constant.FormatHLegendBlueBright;
                    BrakeStatus[0, 3].format.width = 300;
                    BrakeStatus[0, 3].format.prozent = false;
                    BrakeStatus[0, 3].format.align = Alignment.right;
                    BrakeStatus[0, 4].format = Constant.FormatHLegendBlueBright;
                    BrakeStatus[0, 4].format.width = 300;
                    BrakeStatus[0, 4].format.prozent = false;
                    BrakeStatus[1, 0].format = Constant.FormatVLegendeBright;
                    BrakeStatus[1, 0].format.width = 25;
                    BrakeStatus[1, 0].format.prozent = false;
                    BrakeStatus[1, 1].format = Constant.FormatValueBright;
                    BrakeStatus[1, 2].format = Constant.FormatValueBright;
                    BrakeStatus[1, 2].format.width = 300;
                    BrakeStatus[1, 2].format.prozent = false;
                    BrakeStatus[1, 2].format.align = Alignment.right;
                    BrakeStatus[1, 3].format = Constant.FormatValueBright;
                    BrakeStatus[1, 3].format.width = 300;
                    BrakeStatus[1, 3].format.prozent = false;
                    BrakeStatus[1, 3].format.align = Alignment.right;
                    BrakeStatus[1, 4].format = Constant.FormatValueBright;
                    BrakeStatus[1, 4].format.width = 300;
                    BrakeStatus[1, 4].format.prozent = false;
                    BrakeStatus[2, 0].format = Constant.FormatVLegendeBright;
                    BrakeStatus[2, 0].format.width = 25;
                    BrakeStatus[2, 0].format.prozent = false;
                    BrakeStatus[2, 1].format = Constant.FormatValueBright;
                    BrakeStatus[2, 2].format = Constant.FormatValueBright;
                    BrakeStatus[2, 2].format.width = 300;
                    BrakeStatus[2, 2].format.prozent = false;
                    BrakeStatus[2, 2].format.align = Alignment.right;
                    BrakeStatus[2, 3].format = Constant.FormatValueBright;
                    BrakeStatus[2, 3].format.width = 300;
                    BrakeStatus[2, 3].format.prozent = false;
                    BrakeStatus[2, 3].format.align = Alignment.right;
                    BrakeStatus[2, 4].format = Constant.FormatValueBright;
                    BrakeStatus[2, 4].format.width = 300;
                    BrakeStatus[2, 4].format.prozent = false;
                    BrakeStatus[3, 0].format = Constant.FormatVLegendeBright;
                    BrakeStatus[3, 0].format.width = 25;
                    BrakeStatus[3, 0].format.prozent = false;
                    BrakeStatus[3, 1].format = Constant.FormatValueBright;
                    BrakeStatus[3, 2].format = Constant.FormatValueBright;
                    BrakeStatus[3, 2].format.width = 300;
                    BrakeStatus[3, 2].format.prozent = false;
                    BrakeStatus[3, 2].format.align = Alignment.right;
                    BrakeStatus[3, 3].format = Constant.FormatValueBright;
                    BrakeStatus[3, 3].format.width = 300;
                    BrakeStatus[3, 3].format.prozent = false;
                    BrakeStatus[3, 3].format.align = Alignment.right;
                    BrakeStatus[3, 4].format = Constant.FormatValueBright;
                    BrakeStatus[3, 4].format.width = 300;
                    BrakeStatus[3, 4].format.prozent = false;
                    BrakeStatus[4, 0].format = Constant.FormatVLegendeBright;
                    BrakeStatus[4, 0].format.width = 25;
                    BrakeStatus[4, 0].format.prozent = false;
                    BrakeStatus[4, 1].format = Constant.FormatValueBright;
                    BrakeStatus[4, 2].format = Constant.FormatValueBright;
                    BrakeStatus[4, 2].format.width = 300;
                    BrakeStatus[4, 2].format.prozent = false;
                    BrakeStatus[4, 2].format.align = Alignment.right;
                    BrakeStatus[4, 3].format = Constant.FormatValueBright;
                    BrakeStatus[4, 3].format.width = 300;
                    BrakeStatus[4, 3].format.prozent = false;
                    BrakeStatus[4, 3].format.align = Alignment.right;
                    BrakeStatus[4, 4].format = Constant.FormatValueBright;
                    BrakeStatus[4, 4].format.width = 300;
                    BrakeStatus[4, 4].format.prozent = false;
                    BrakeStatus[5, 0].format = Constant.FormatVLegendeBright;
                    BrakeStatus[5, 0].format.width = 25;
                    BrakeStatus[5, 0].format.prozent = false;
                    BrakeStatus[5, 1].format = Constant.FormatValueBright;
                    BrakeStatus[5, 2].format = Constant.FormatValueBright;
                    BrakeStatus[5, 2].format.width = 300;
                    BrakeStatus[5, 2].format.prozent = false;
                    BrakeStatus[5, 2].format.align = Alignment.right;
                    BrakeStatus[5, 3].format = Constant.FormatValueBright;
                    BrakeStatus[5, 3].format.width = 300;
                    BrakeStatus[5, 3].format.prozent = false;
                    BrakeStatus[5, 3].format.align = Alignment.right;
                    BrakeStatus[5, 4].format = Constant.FormatValueBright;
                    BrakeStatus[5, 4].format.width = 300;
                    BrakeStatus[5, 4].format.prozent = false;
                    BrakeStatus[6, 0].format = Constant.FormatVLegendeBright;
                    BrakeStatus[6, 0].format.width = 25;
                    BrakeStatus[6, 0].format.prozent = false;
                    BrakeStatus[6, 1].format = Constant.FormatValueBright;
                    BrakeStatus[6, 2].format = Constant.FormatValueBright;
                    BrakeStatus[6, 2].format.width = 300;
                    BrakeStatus[6, 2].format.prozent = false;
                    BrakeStatus[6, 2].format.align = Alignment.right;
                    BrakeStatus[6, 3].format = Constant.FormatValueBright;
                    BrakeStatus[6, 3].format.width = 300;
                    BrakeStatus[6, 3].format.prozent = false;
                    BrakeStatus[6, 3].format.align = Alignment.right;
                    BrakeStatus[6, 4].format = Constant.FormatValueBright;
                    BrakeStatus[6, 4].format.width = 300;
                    BrakeStatus[6, 4].format.prozent = false;

                    #endregion
                    // Rendering starts only after every grid is filled, so an exception in any
                    // section leaves strHTMLCodeContent untouched until the catch replaces it.
                    // Sections are appended in this order: summary (ID32), ID37, ID35, ID36, ID33,
                    // ID34 and ID39. Each one adds a line break, its banner, another line break
                    // and the table from HTMLWriter.Table with identical arguments. The first
                    // append extends whatever strHTMLCodeContent held before this call.
                    strHTMLCodeContent = strHTMLCodeContent + "<br>" + sRuntimeInfo + "<br>" +
                    HTMLWriter.Table(RuntimeInfo, 0, 0, 100, true).ToString();

                    strHTMLCodeContent = strHTMLCodeContent + "<br>" + sTempOil + "<br>" +
                    HTMLWriter.Table(TempOil, 0, 0, 100, true).ToString();

                    strHTMLCodeContent = strHTMLCodeContent + "<br>" + sDriveClassGear + "<br>" +
                    HTMLWriter.Table(DriveClassGear, 0, 0, 100, true).ToString();

                    strHTMLCodeContent = strHTMLCodeContent + "<br>" + sDrReGear + "<br>" + 
                    HTMLWriter.Table(DrReGear, 0, 0, 100, true).ToString();

                    strHTMLCodeContent = strHTMLCodeContent + "<br>" + sStopSwitchgear + "<br>" +
                    HTMLWriter.Table(StopSwitchgear, 0, 0, 100, true).ToString();

                    strHTMLCodeContent = strHTMLCodeContent + "<br>" + sDataSwitchGear + "<br>" +
                    HTMLWriter.Table(DataSwitchGear, 0, 0, 100, true).ToString();

                    // ID39 is the last block appended, so a section added after this line appears
                    // at the bottom of the page.
                    strHTMLCodeContent = strHTMLCodeContent + "<br>" + sBrakeStatus + "<br>" +
                    HTMLWriter.Table(BrakeStatus, 0, 0, 100, true).ToString();
                }
                else
                {
                    // Invalid data: the content is assigned rather than appended, so anything held
                    // before is replaced by a single message block with the info image.
                    strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageInfo).ToString();
                }
            }
            catch (Exception ex)
            {
                // Logged first, so the exception is recorded even though the page only shows a
                // generic message.
                objLogger.Log(ex);
                // Assignment replaces the content with the ErrorStatusEvaluation message and the
                // attention image. Because tables are appended only at the end, a failure anywhere
                // in this method yields this message alone. CreatePage then still writes the page
                // and, if writing succeeds, reports success.
                strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention).ToString();
            }
        }

        /// <summary>
        /// Wraps a description text in a one-row, two-cell table, with the info icon on the left
        /// and the text on the right. Both cells are left-aligned, vertically centred and styled
        /// with HtmlStyle.tab01. It provides the banner above each section. On any exception it
        /// logs and returns an empty string, so the section appears without a banner.
        /// </summary>
        private string GetCommentString(string Desciption)
        {
            try
            {
                // A single row with two cells; only their format fields are set below, so every
                // other setting keeps its default.
                HtmlTabField[,] field = new HtmlTabField[1, 2];

                field[0, 0].value = "<img src='../images/infoinf.gif'>";
                field[0, 1].value = Desciption;
                field[0, 0].format.align = Alignment.left;
                field[0, 0].format.classe = HtmlStyle.tab01;
                field[0, 0].format.valign = Valignment.center;
                field[0, 0].format.width = 30;
                field[0, 0].format.prozent = false;
                field[0, 1].format.align = Alignment.left;
                field[0, 1].format.classe = HtmlStyle.tab01;
                field[0, 1].format.valign = Valignment.center;
                // The text cell gets width -1 with prozent false, while the icon cell is fixed at
                // 30; both values are passed to HTMLWriter.Table as they are.
                field[0, 1].format.width = -1;
                field[0, 1].format.prozent = false;

                // Rendered with the same HTMLWriter.Table arguments as the data tables, then
                // turned into a string for concatenation.
                return HTMLWriter.Table(field, 0, 0, 100, true).ToString();
            }
            catch (Exception ex)
            {
                objLogger.Log(ex);
                // Callers place this result between two <br> tags, so with an empty result the
                // section keeps its spacing but loses its heading.
                return "";
            }
        }
    }
}
