/*
 * Turns the key figures of a KWP_DIWA3_E310_ECUFile into one HTML report page and writes it to a
 * file in the report folder given at construction. CreatePage drives the work: it builds a header
 * tab, lets CreateKeyDataContent fill the shared strHTMLCodeContent field, and then writes the
 * page, so the content must be built before WriteHTMLPage runs. The content is a two-block
 * key-figure grid and a raw-versus-formatted header-parameter grid from the E300 key data,
 * optionally followed by an alert and a matching grid from the E200 key data. Errors while
 * building content become an attention message inside the page, while errors in header generation
 * or writing come back in a ReportPageResult.
 */
using System.IO;
using System.Resources;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Security;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.Localization.Resources;
namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
   /// <summary>
   /// Key-figure report page; every CreatePage call writes to the same target file, which is
   /// computed once in the constructor from the report folder.
   /// </summary>
   public class ReportPageKeydata : ReportPage
   {
      /// <summary>
      /// Only prepares state; nothing is read or written until CreatePage is called. The folder is
      /// not checked here, so a bad folder only shows up later as a PageIOError result from
      /// CreatePage.
      /// </summary>
      public ReportPageKeydata(string path)
         : base()
      {
         // All grid labels, headings and attention texts on this page are looked up by key through
         // this manager, one lookup per cell, so a missing resource entry only becomes visible
         // when a grid is built.
         rm = new ResourceManager("VALLAREX.Localization.Resources.Reporter", typeof(Reporter).Assembly);
         // Kept as the folder root; the page's file name is joined to it in the next step.
         strPathHTMLReport = path;
         // Path.Combine adds a directory separator when one is needed, so the folder works with or
         // without a trailing one; the resulting full name is the file every CreatePage call
         // writes.
         strFilenamePage = Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageKeyData);
      }

      /// <summary>
      /// Runs three steps in a fixed order: header, body content, file write. On success only
      /// ResultIsValid is set to true; PageState and Message keep their default values.
      /// </summary>
      public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
      {
         try
         {
            // The header generator is kept in a field and receives the whole ECU file object
            // together with the KeyData page identifier.
            objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.KeyData, dataObject);
            // The header markup is stored in strHTMLCodeHeader; it is not one of the arguments of
            // the WriteHTMLPage call below.
            strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

            // Does not throw for problems with the key data, because CreateKeyDataContent catches
            // its own exceptions and puts a message into strHTMLCodeContent; the page is therefore
            // still written even when evaluation failed.
            CreateKeyDataContent(dataObject);

            // Writes the body content to the path computed in the constructor, passing an empty
            // string as the third argument and JSEndCodeForHeader as the fourth.
            WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

            // Only reached when header generation, content building and the write all returned
            // without throwing.
            var result = new ReportPageResult();
            result.ResultIsValid = true;

            return result;
         }
         catch (System.Exception e)
         {
            // Exceptions that arrive here come from header generation or from the file write, not
            // from content building, which handles its own errors.
            objLogger.Log(e);
            var result = new ReportPageResult();
            // Every exception caught here is reported as PageIOError, including a failure in
            // header generation that has nothing to do with files; the exception text goes into
            // Message.
            result.PageState = ReportPageState.PageIOError;
            result.Message = e.Message.ToString();
            // An invalid result tells the caller the page file may be missing or incomplete.
            result.ResultIsValid = false;
            return result;
         }
      }

      /// <summary>
      /// Sets strHTMLCodeContent to exactly one of four outcomes: the E300 grids, the E300 grids
      /// plus the E200 alert and grid, the InvalidRuntimeData message, or the ErrorStatusEvaluation
      /// message. It writes no file and returns nothing, so the caller reads the field afterwards.
      /// </summary>
      private void CreateKeyDataContent(KWP_DIWA3_E310_ECUFile dataObject)
      {
         try
         {
            // The && short-circuits, so DataFields[0] is indexed only after the runtime data as a
            // whole is reported valid. If DataFields were empty, the index would throw and the
            // page would show the ErrorStatusEvaluation message rather than the InvalidRuntimeData
            // one.
            if (dataObject.RuntimeData.DataIsValid && dataObject.RuntimeData.DataFields[0].DataIsValid)
            {
               // A fresh manager is created for each page build; nothing here keeps computed
               // figures between calls.
               var kfm = new KeyFigureManager();
               // The figures are computed from the whole ECU file object, not only from the
               // runtime data checked above; both the E300 and the E200 set come back inside this
               // one DIWAKeyFigues value.
               DIWAKeyFigues MyKeyData = kfm.GetDIWAKeyFigures(dataObject);

               // Both the overall result and the E300 set must be valid. The E200 set is looked at
               // only inside this branch, so no E200 grid appears when the E300 set is invalid; in
               // that case the page shows the same InvalidRuntimeData message as for invalid
               // runtime data.
               if (MyKeyData.DataIsValid && MyKeyData.E300keyData.DataIsValid)
               {
                  // Passed by ref, but both grid builders only read fields of the key data;
                  // neither assigns anything back to it.
                  string strHTMLCodeKeyDataTable = CreateKeyDataTab(ref MyKeyData);
                  string strHTMLCodeHeaderDataTable = CreateHeaderdataTab(ref MyKeyData);
                  // Replaces any earlier content in the field; two line breaks separate the
                  // key-figure grid from the header-parameter grid below it.
                  strHTMLCodeContent = strHTMLCodeKeyDataTable + "<br><br>" + strHTMLCodeHeaderDataTable;

                  // Both conditions must hold: a valid E200 set and permission from the security
                  // manager for the KeyFigures reporting service. If either fails, the page simply
                  // ends after the E300 header-parameter grid.
                  if (MyKeyData.E200keyData.DataIsValid && objSecurityManager.AccessReportingService(ALADINReportingService.KeyFigures))
                  {
                     // An attention box with the localized RIO_E200 text and the attention image
                     // is placed in front of the E200 grid.
                     string strHTMLE200Alert = HTMLWriter.CreateMessage(rm.GetString("RIO_E200"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Attention).ToString();
                     // Uses the same layout as the E300 grid but reads from E200keyData.
                     string strHTMLE200Html = CreateKeyDataTabE200(ref MyKeyData);
                     // Final order is E300 key-figure grid, header-parameter grid, alert, E200
                     // grid, with two line breaks between each part.
                     strHTMLCodeContent = strHTMLCodeContent + "<br><br>" + strHTMLE200Alert + "<br><br>" + strHTMLE200Html;
                  }
               }
               else
                  strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Attention).ToString();
            }
            else
               strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("InvalidRuntimeData"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Attention).ToString();
         }
         catch (System.Exception e)
         {
            // Any exception from the checks, the key-figure computation or a grid builder ends
            // here and is logged.
            objLogger.Log(e);
            // Overwrites strHTMLCodeContent completely, so if the E200 grid fails after the E300
            // grids were already stored, the page shows only this message and none of the earlier
            // grids.
            strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("ErrorStatusEvaluation"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.Attention).ToString();
         }
      }

      /// <summary>
      /// Builds the E300 key-figure grid. Row 0 holds headings and rows 1 to 21 hold figures;
      /// columns 0 to 2 and 5 to 7 form two label, value and unit blocks, column 3 never gets text
      /// and separates them, and column 4 is untouched in body rows. Each figure cell shows the
      /// figure's FormatedValue and the unit cell its FormatedUnit.
      /// </summary>
      private string CreateKeyDataTab(ref DIWAKeyFigues MyKeyData)
      {
         // The size fixes the layout: 22 rows are the heading plus 21 body rows, and 8 columns are
         // two three-column blocks, the separator column and column 4. Any cell that is never
         // assigned keeps the array's default element.
         HtmlTabField[,] tab = new HtmlTabField[22, 8];

         // Applied to the unit columns 2 and 7 in each row that sets it, and to the heading cells
         // above them, so both blocks line up; changing it changes both blocks.
         int FormatWidthIndice = 100;

         // Heading row: columns 0 to 2 and 4 to 7 get the legend format and column 3 the separator
         // format; column 4 gets the legend format but no text.
         tab[0, 0].format = Constant.FormatVLegendBright;
         tab[0, 1].format = Constant.FormatVLegendBright;
         tab[0, 2].format = Constant.FormatVLegendBright;
         // The width is set after the template format is assigned, because assigning a template
         // replaces the whole format and would discard a width set earlier. Every cell below keeps
         // this order.
         tab[0, 2].format.width = FormatWidthIndice;
         tab[0, 3].format = Constant.FormatEmptyValue5;
         tab[0, 4].format = Constant.FormatVLegendBright;
         tab[0, 5].format = Constant.FormatVLegendBright;
         tab[0, 6].format = Constant.FormatVLegendBright;
         tab[0, 7].format = Constant.FormatVLegendBright;
         tab[0, 7].format.width = FormatWidthIndice;

         // Heading texts are looked up once, for the left block only.
         tab[0, 0].value = rm.GetString("RIO_Indice");
         tab[0, 1].value = rm.GetString("RIO_Value");
         tab[0, 2].value = rm.GetString("RIO_Unit");
         // The right block copies the left block's heading strings, so both blocks show the same
         // three headings without further lookups.
         tab[0, 5].value = tab[0, 0].value;
         tab[0, 6].value = tab[0, 1].value;
         tab[0, 7].value = tab[0, 2].value;

         // Left block, row 1. Every figure row follows this pattern: a label from a RIOKeyData
         // resource key, the figure's formatted value and unit, then label, value, unit and
         // separator formats.
         tab[1, 0].value = rm.GetString("RIOKeyData1");
         tab[1, 1].value = MyKeyData.E300keyData.TotalTime.FormatedValue;
         tab[1, 2].value = MyKeyData.E300keyData.TotalTime.FormatedUnit;

         tab[1, 0].format = Constant.FormatWhiteValueKD;
         // Value and unit cells share the FormatValueBright250 template; they differ only in that
         // value cells are justified and unit cells get the common width.
         tab[1, 1].format = Constant.FormatValueBright250;
         tab[1, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[1, 2].format = Constant.FormatValueBright250;
         tab[1, 2].format.width = FormatWidthIndice;
         // The separator cell is formatted on every left-block row, blank rows included, so column
         // 3 is styled the same from row 1 to row 21.
         tab[1, 3].format = Constant.FormatEmptyValue5;

         // null line
         tab[2, 0].format = Constant.FormatWhiteValueKD;
         // Left-block blank rows 2, 8, 12, 17 and 20 get formats but no text, so they render as
         // empty rows between groups of figures.
         tab[2, 1].format = Constant.FormatValueBright250;
         tab[2, 2].format = Constant.FormatValueBright250;
         tab[2, 2].format.width = FormatWidthIndice;
         tab[2, 3].format = Constant.FormatEmptyValue5;

         // Rows 3 to 7 hold the total mileage and the mileage for gears 1 to 4, keyed RIOKeyData2
         // to RIOKeyData6.
         tab[3, 0].value = rm.GetString("RIOKeyData2");
         tab[3, 1].value = MyKeyData.E300keyData.TotalMileage.FormatedValue;
         tab[3, 2].value = MyKeyData.E300keyData.TotalMileage.FormatedUnit;

         tab[3, 0].format = Constant.FormatWhiteValueKD;
         tab[3, 1].format = Constant.FormatValueBright250;
         tab[3, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[3, 2].format = Constant.FormatValueBright250;
         tab[3, 2].format.width = FormatWidthIndice;
         tab[3, 3].format = Constant.FormatEmptyValue5;

         tab[4, 0].value = rm.GetString("RIOKeyData3");
         tab[4, 1].value = MyKeyData.E300keyData.Mileage1Gear.FormatedValue;
         tab[4, 2].value = MyKeyData.E300keyData.Mileage1Gear.FormatedUnit;

         tab[4, 0].format = Constant.FormatWhiteValueKD;
         tab[4, 1].format = Constant.FormatValueBright250;
         tab[4, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[4, 2].format = Constant.FormatValueBright250;
         tab[4, 2].format.width = FormatWidthIndice;
         tab[4, 3].format = Constant.FormatEmptyValue5;

         tab[5, 0].value = rm.GetString("RIOKeyData4");
         tab[5, 1].value = MyKeyData.E300keyData.Mileage2Gear.FormatedValue;
         tab[5, 2].value = MyKeyData.E300keyData.Mileage2Gear.FormatedUnit;

         tab[5, 0].format = Constant.FormatWhiteValueKD;
         tab[5, 1].format = Constant.FormatValueBright250;
         tab[5, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[5, 2].format = Constant.FormatValueBright250;
         tab[5, 2].format.width = FormatWidthIndice;
         tab[5, 3].format = Constant.FormatEmptyValue5;

         tab[6, 0].value = rm.GetString("RIOKeyData5");
         tab[6, 1].value = MyKeyData.E300keyData.Mileage3Gear.FormatedValue;
         tab[6, 2].value = MyKeyData.E300keyData.Mileage3Gear.FormatedUnit;

         tab[6, 0].format = Constant.FormatWhiteValueKD;
         tab[6, 1].format = Constant.FormatValueBright250;
         tab[6, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[6, 2].format = Constant.FormatValueBright250;
         tab[6, 2].format.width = FormatWidthIndice;
         tab[6, 3].format = Constant.FormatEmptyValue5;

         tab[7, 0].value = rm.GetString("RIOKeyData6");
         tab[7, 1].value = MyKeyData.E300keyData.Mileage4Gear.FormatedValue;
         tab[7, 2].value = MyKeyData.E300keyData.Mileage4Gear.FormatedUnit;

         tab[7, 0].format = Constant.FormatWhiteValueKD;
         tab[7, 1].format = Constant.FormatValueBright250;
         tab[7, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[7, 2].format = Constant.FormatValueBright250;
         tab[7, 2].format.width = FormatWidthIndice;
         tab[7, 3].format = Constant.FormatEmptyValue5;

         // null line
         tab[8, 0].format = Constant.FormatWhiteValueKD;
         tab[8, 1].format = Constant.FormatValueBright250;
         tab[8, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[8, 2].format = Constant.FormatValueBright250;
         tab[8, 2].format.width = FormatWidthIndice;
         tab[8, 3].format = Constant.FormatEmptyValue5;

         // Rows 9 to 11 hold the stop, braking and shifting counts per kilometre, keyed
         // RIOKeyData9 to RIOKeyData11.
         tab[9, 0].value = rm.GetString("RIOKeyData9");
         tab[9, 1].value = MyKeyData.E300keyData.NumOfStopsPerKm.FormatedValue;
         tab[9, 2].value = MyKeyData.E300keyData.NumOfStopsPerKm.FormatedUnit;

         tab[9, 0].format = Constant.FormatWhiteValueKD;
         tab[9, 1].format = Constant.FormatValueBright250;
         tab[9, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[9, 2].format = Constant.FormatValueBright250;
         tab[9, 2].format.width = FormatWidthIndice;
         tab[9, 3].format = Constant.FormatEmptyValue5;

         tab[10, 0].value = rm.GetString("RIOKeyData10");
         tab[10, 1].value = MyKeyData.E300keyData.NumOfBrakingsPerKm.FormatedValue;
         tab[10, 2].value = MyKeyData.E300keyData.NumOfBrakingsPerKm.FormatedUnit;

         tab[10, 0].format = Constant.FormatWhiteValueKD;
         tab[10, 1].format = Constant.FormatValueBright250;
         tab[10, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[10, 2].format = Constant.FormatValueBright250;
         tab[10, 2].format.width = FormatWidthIndice;
         tab[10, 3].format = Constant.FormatEmptyValue5;

         tab[11, 0].value = rm.GetString("RIOKeyData11");
         tab[11, 1].value = MyKeyData.E300keyData.NumOfShiftingsPerKm.FormatedValue;
         tab[11, 2].value = MyKeyData.E300keyData.NumOfShiftingsPerKm.FormatedUnit;

         tab[11, 0].format = Constant.FormatWhiteValueKD;
         tab[11, 1].format = Constant.FormatValueBright250;
         tab[11, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[11, 2].format = Constant.FormatValueBright250;
         tab[11, 2].format.width = FormatWidthIndice;
         tab[11, 3].format = Constant.FormatEmptyValue5;

         // null line
         tab[12, 0].format = Constant.FormatWhiteValueKD;
         tab[12, 1].format = Constant.FormatValueBright250;
         tab[12, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[12, 2].format = Constant.FormatValueBright250;
         tab[12, 2].format.width = FormatWidthIndice;
         tab[12, 3].format = Constant.FormatEmptyValue5;

         // Rows 13 to 16 hold four time ratios, keyed RIOKeyData12 to RIOKeyData15.
         tab[13, 0].value = rm.GetString("RIOKeyData12");
         tab[13, 1].value = MyKeyData.E300keyData.RatioDriveToStandstillTime.FormatedValue;
         tab[13, 2].value = MyKeyData.E300keyData.RatioDriveToStandstillTime.FormatedUnit;

         tab[13, 0].format = Constant.FormatWhiteValueKD;
         tab[13, 1].format = Constant.FormatValueBright250;
         tab[13, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[13, 2].format = Constant.FormatValueBright250;
         tab[13, 2].format.width = FormatWidthIndice;
         tab[13, 3].format = Constant.FormatEmptyValue5;

         tab[14, 0].value = rm.GetString("RIOKeyData13");
         tab[14, 1].value = MyKeyData.E300keyData.RatioLoadTimeToDriveTime.FormatedValue;
         tab[14, 2].value = MyKeyData.E300keyData.RatioLoadTimeToDriveTime.FormatedUnit;

         tab[14, 0].format = Constant.FormatWhiteValueKD;
         tab[14, 1].format = Constant.FormatValueBright250;
         tab[14, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[14, 2].format = Constant.FormatValueBright250;
         tab[14, 2].format.width = FormatWidthIndice;
         tab[14, 3].format = Constant.FormatEmptyValue5;

         tab[15, 0].value = rm.GetString("RIOKeyData14");
         tab[15, 1].value = MyKeyData.E300keyData.RatioBrakeTimeToDriveTime.FormatedValue;
         tab[15, 2].value = MyKeyData.E300keyData.RatioBrakeTimeToDriveTime.FormatedUnit;

         tab[15, 0].format = Constant.FormatWhiteValueKD;
         tab[15, 1].format = Constant.FormatValueBright250;
         tab[15, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[15, 2].format = Constant.FormatValueBright250;
         tab[15, 2].format.width = FormatWidthIndice;
         tab[15, 3].format = Constant.FormatEmptyValue5;

         tab[16, 0].value = rm.GetString("RIOKeyData15");
         tab[16, 1].value = MyKeyData.E300keyData.RatioCruiseTimeToDriveTime.FormatedValue;
         tab[16, 2].value = MyKeyData.E300keyData.RatioCruiseTimeToDriveTime.FormatedUnit;

         tab[16, 0].format = Constant.FormatWhiteValueKD;
         tab[16, 1].format = Constant.FormatValueBright250;
         tab[16, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[16, 2].format = Constant.FormatValueBright250;
         tab[16, 2].format.width = FormatWidthIndice;
         tab[16, 3].format = Constant.FormatEmptyValue5;

         // null line
         tab[17, 0].format = Constant.FormatWhiteValueKD;
         tab[17, 1].format = Constant.FormatValueBright250;
         tab[17, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[17, 2].format = Constant.FormatValueBright250;
         tab[17, 2].format.width = FormatWidthIndice;
         tab[17, 3].format = Constant.FormatEmptyValue5;

         // Rows 18 and 19 hold the average speeds with and without stops.
         tab[18, 0].value = rm.GetString("RIOKeyData16");
         tab[18, 1].value = MyKeyData.E300keyData.AverageSpeedWithStops.FormatedValue;
         tab[18, 2].value = MyKeyData.E300keyData.AverageSpeedWithStops.FormatedUnit;

         tab[18, 0].format = Constant.FormatWhiteValueKD;
         tab[18, 1].format = Constant.FormatValueBright250;
         tab[18, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[18, 2].format = Constant.FormatValueBright250;
         tab[18, 2].format.width = FormatWidthIndice;
         tab[18, 3].format = Constant.FormatEmptyValue5;

         tab[19, 0].value = rm.GetString("RIOKeyData17");
         tab[19, 1].value = MyKeyData.E300keyData.AverageSpeedWithoutStops.FormatedValue;
         tab[19, 2].value = MyKeyData.E300keyData.AverageSpeedWithoutStops.FormatedUnit;

         tab[19, 0].format = Constant.FormatWhiteValueKD;
         tab[19, 1].format = Constant.FormatValueBright250;
         tab[19, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[19, 2].format = Constant.FormatValueBright250;
         tab[19, 2].format.width = FormatWidthIndice;
         tab[19, 3].format = Constant.FormatEmptyValue5;

         // null line
         tab[20, 0].format = Constant.FormatWhiteValueKD;
         tab[20, 1].format = Constant.FormatValueBright250;
         tab[20, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[20, 2].format = Constant.FormatValueBright250;
         tab[20, 2].format.width = FormatWidthIndice;
         tab[20, 3].format = Constant.FormatEmptyValue5;

         // Row 21 ends the left block with the average transmission oil temperature; the right
         // block below reuses the same row indices.
         tab[21, 0].value = rm.GetString("RIOKeyData18");
         tab[21, 1].value = MyKeyData.E300keyData.AverageTemperatureTransOil.FormatedValue;
         tab[21, 2].value = MyKeyData.E300keyData.AverageTemperatureTransOil.FormatedUnit;

         tab[21, 0].format = Constant.FormatWhiteValueKD;
         tab[21, 1].format = Constant.FormatValueBright250;
         tab[21, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[21, 2].format = Constant.FormatValueBright250;
         tab[21, 2].format.width = FormatWidthIndice;
         tab[21, 3].format = Constant.FormatEmptyValue5;

         // Right block, columns 5 to 7, row 1: AverageTemperatureRetOil. Right-block rows set no
         // separator cell, because column 3 was already formatted for every row by the left block.
         tab[1, 5].value = rm.GetString("RIOKeyData19");
         tab[1, 6].value = MyKeyData.E300keyData.AverageTemperatureRetOil.FormatedValue;
         tab[1, 7].value = MyKeyData.E300keyData.AverageTemperatureRetOil.FormatedUnit;

         tab[1, 5].format = Constant.FormatWhiteValueKD;
         tab[1, 6].format = Constant.FormatValueBright250;
         tab[1, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[1, 7].format = Constant.FormatValueBright250;
         tab[1, 7].format.width = FormatWidthIndice;

         // Right-block blank rows are 2, 7, 9, 11, 16 and 20; they get formats but no text, so the
         // right block has its own grouping, independent of the gaps on the left.
         tab[2, 5].format = Constant.FormatWhiteValueKD;
         tab[2, 6].format = Constant.FormatValueBright250;
         tab[2, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[2, 7].format = Constant.FormatValueBright250;
         tab[2, 7].format.width = FormatWidthIndice;

         // Rows 3 to 6 hold the total number of gear shifts and the shifts between gears 1 and 2,
         // 2 and 3, and 3 and 4.
         tab[3, 5].value = rm.GetString("RIOKeyData20");
         tab[3, 6].value = MyKeyData.E300keyData.NumOfGearShifts.FormatedValue;
         tab[3, 7].value = MyKeyData.E300keyData.NumOfGearShifts.FormatedUnit;

         tab[3, 5].format = Constant.FormatWhiteValueKD;
         tab[3, 6].format = Constant.FormatValueBright250;
         tab[3, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[3, 7].format = Constant.FormatValueBright250;
         tab[3, 7].format.width = FormatWidthIndice;

         tab[4, 5].value = rm.GetString("RIOKeyData21");
         tab[4, 6].value = MyKeyData.E300keyData.NumOfGearShifts1_2.FormatedValue;
         tab[4, 7].value = MyKeyData.E300keyData.NumOfGearShifts1_2.FormatedUnit;

         tab[4, 5].format = Constant.FormatWhiteValueKD;
         tab[4, 6].format = Constant.FormatValueBright250;
         tab[4, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[4, 7].format = Constant.FormatValueBright250;
         tab[4, 7].format.width = FormatWidthIndice;

         tab[5, 5].value = rm.GetString("RIOKeyData22");
         tab[5, 6].value = MyKeyData.E300keyData.NumOfGearShifts2_3.FormatedValue;
         tab[5, 7].value = MyKeyData.E300keyData.NumOfGearShifts2_3.FormatedUnit;

         tab[5, 5].format = Constant.FormatWhiteValueKD;
         tab[5, 6].format = Constant.FormatValueBright250;
         tab[5, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[5, 7].format = Constant.FormatValueBright250;
         tab[5, 7].format.width = FormatWidthIndice;

         tab[6, 5].value = rm.GetString("RIOKeyData23");
         tab[6, 6].value = MyKeyData.E300keyData.NumOfGearShifts3_4.FormatedValue;
         tab[6, 7].value = MyKeyData.E300keyData.NumOfGearShifts3_4.FormatedUnit;

         tab[6, 5].format = Constant.FormatWhiteValueKD;
         tab[6, 6].format = Constant.FormatValueBright250;
         tab[6, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[6, 7].format = Constant.FormatValueBright250;
         tab[6, 7].format.width = FormatWidthIndice;

         tab[7, 5].format = Constant.FormatWhiteValueKD;
         tab[7, 6].format = Constant.FormatValueBright250;
         tab[7, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[7, 7].format = Constant.FormatValueBright250;
         tab[7, 7].format.width = FormatWidthIndice;

         // Row 8 holds the number of gear shifts per hour.
         tab[8, 5].value = rm.GetString("RIOKeyData26");
         tab[8, 6].value = MyKeyData.E300keyData.NumOfGearShiftsPerHour.FormatedValue;
         tab[8, 7].value = MyKeyData.E300keyData.NumOfGearShiftsPerHour.FormatedUnit;

         tab[8, 5].format = Constant.FormatWhiteValueKD;
         tab[8, 6].format = Constant.FormatValueBright250;
         tab[8, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[8, 7].format = Constant.FormatValueBright250;
         tab[8, 7].format.width = FormatWidthIndice;

         tab[9, 5].format = Constant.FormatWhiteValueKD;
         tab[9, 6].format = Constant.FormatValueBright250;
         tab[9, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[9, 7].format = Constant.FormatValueBright250;
         tab[9, 7].format.width = FormatWidthIndice;

         // Row 10 holds PartOfRetarderBraking.
         tab[10, 5].value = rm.GetString("RIOKeyData27");
         tab[10, 6].value = MyKeyData.E300keyData.PartOfRetarderBraking.FormatedValue;
         tab[10, 7].value = MyKeyData.E300keyData.PartOfRetarderBraking.FormatedUnit;

         tab[10, 5].format = Constant.FormatWhiteValueKD;
         tab[10, 6].format = Constant.FormatValueBright250;
         tab[10, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[10, 7].format = Constant.FormatValueBright250;
         tab[10, 7].format.width = FormatWidthIndice;

         tab[11, 5].format = Constant.FormatWhiteValueKD;
         tab[11, 6].format = Constant.FormatValueBright250;
         tab[11, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[11, 7].format = Constant.FormatValueBright250;
         tab[11, 7].format.width = FormatWidthIndice;

         // Rows 12 to 15 hold the share of drive time for gears 1 to 4.
         tab[12, 5].value = rm.GetString("RIOKeyData28");
         tab[12, 6].value = MyKeyData.E300keyData.PartOfDriveTime1Gear.FormatedValue;
         tab[12, 7].value = MyKeyData.E300keyData.PartOfDriveTime1Gear.FormatedUnit;

         tab[12, 5].format = Constant.FormatWhiteValueKD;
         tab[12, 6].format = Constant.FormatValueBright250;
         tab[12, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[12, 7].format = Constant.FormatValueBright250;
         tab[12, 7].format.width = FormatWidthIndice;

         tab[13, 5].value = rm.GetString("RIOKeyData29");
         tab[13, 6].value = MyKeyData.E300keyData.PartOfDriveTime2Gear.FormatedValue;
         tab[13, 7].value = MyKeyData.E300keyData.PartOfDriveTime2Gear.FormatedUnit;

         tab[13, 5].format = Constant.FormatWhiteValueKD;
         tab[13, 6].format = Constant.FormatValueBright250;
         tab[13, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[13, 7].format = Constant.FormatValueBright250;
         tab[13, 7].format.width = FormatWidthIndice;

         tab[14, 5].value = rm.GetString("RIOKeyData30");
         tab[14, 6].value = MyKeyData.E300keyData.PartOfDriveTime3Gear.FormatedValue;
         tab[14, 7].value = MyKeyData.E300keyData.PartOfDriveTime3Gear.FormatedUnit;

         tab[14, 5].format = Constant.FormatWhiteValueKD;
         tab[14, 6].format = Constant.FormatValueBright250;
         tab[14, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[14, 7].format = Constant.FormatValueBright250;
         tab[14, 7].format.width = FormatWidthIndice;

         tab[15, 5].value = rm.GetString("RIOKeyData31");
         tab[15, 6].value = MyKeyData.E300keyData.PartOfDriveTime4Gear.FormatedValue;
         tab[15, 7].value = MyKeyData.E300keyData.PartOfDriveTime4Gear.FormatedUnit;

         tab[15, 5].format = Constant.FormatWhiteValueKD;
         tab[15, 6].format = Constant.FormatValueBright250;
         tab[15, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[15, 7].format = Constant.FormatValueBright250;
         tab[15, 7].format.width = FormatWidthIndice;

         // null line
         tab[16, 5].format = Constant.FormatWhiteValueKD;
         tab[16, 6].format = Constant.FormatValueBright250;
         tab[16, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[16, 7].format = Constant.FormatValueBright250;
         tab[16, 7].format.width = FormatWidthIndice;

         // Rows 17 to 19 hold the forward-engaged average speed, the total fuel consumption and
         // RetOilAgingIndex.
         tab[17, 5].value = rm.GetString("RIOKeyData34");
         tab[17, 6].value = MyKeyData.E300keyData.AverageSpeedForwardEngaged.FormatedValue;
         tab[17, 7].value = MyKeyData.E300keyData.AverageSpeedForwardEngaged.FormatedUnit;

         tab[17, 5].format = Constant.FormatWhiteValueKD;
         tab[17, 6].format = Constant.FormatValueBright250;
         tab[17, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[17, 7].format = Constant.FormatValueBright250;
         tab[17, 7].format.width = FormatWidthIndice;

         tab[18, 5].value = rm.GetString("RIOKeyData35");
         tab[18, 6].value = MyKeyData.E300keyData.TotalFuelConsumption.FormatedValue;
         tab[18, 7].value = MyKeyData.E300keyData.TotalFuelConsumption.FormatedUnit;

         tab[18, 5].format = Constant.FormatWhiteValueKD;
         tab[18, 6].format = Constant.FormatValueBright250;
         tab[18, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[18, 7].format = Constant.FormatValueBright250;
         tab[18, 7].format.width = FormatWidthIndice;

         tab[19, 5].value = rm.GetString("RIOKeyData36");
         tab[19, 6].value = MyKeyData.E300keyData.RetOilAgingIndex.FormatedValue;
         tab[19, 7].value = MyKeyData.E300keyData.RetOilAgingIndex.FormatedUnit;

         tab[19, 5].format = Constant.FormatWhiteValueKD;
         tab[19, 6].format = Constant.FormatValueBright250;
         tab[19, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[19, 7].format = Constant.FormatValueBright250;
         tab[19, 7].format.width = FormatWidthIndice;

         // null line
         tab[20, 5].format = Constant.FormatWhiteValueKD;
         tab[20, 6].format = Constant.FormatValueBright250;
         tab[20, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[20, 7].format = Constant.FormatValueBright250;
         tab[20, 7].format.width = FormatWidthIndice;

         // Row 21 ends the right block with BlockedBrakePoint, so both blocks finish on the same
         // last row.
         tab[21, 5].value = rm.GetString("RIOKeyData37");
         tab[21, 6].value = MyKeyData.E300keyData.BlockedBrakePoint.FormatedValue;
         tab[21, 7].value = MyKeyData.E300keyData.BlockedBrakePoint.FormatedUnit;

         tab[21, 5].format = Constant.FormatWhiteValueKD;
         tab[21, 6].format = Constant.FormatValueBright250;
         tab[21, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[21, 7].format = Constant.FormatValueBright250;
         tab[21, 7].format.width = FormatWidthIndice;

         // The whole grid becomes one HTML table string; the three grids on this page all use the
         // same Table arguments.
         return HTMLWriter.Table(tab, 0, 0, 100, true).ToString();
      }

      /// <summary>
      /// Builds a grid listing eleven E300 header parameters under a heading row, each with its
      /// localized name, its raw value as text and its formatted value.
      /// </summary>
      private string CreateHeaderdataTab(ref DIWAKeyFigues MyKeyData)
      {
         // Twelve rows are the heading plus eleven parameters; the bound of the loop below depends
         // on this count.
         var tab = new HtmlTabField[12, 3];

         tab[0, 0].format = Constant.FormatVLegendBright;
         tab[0, 1].format = Constant.FormatVLegendBright;
         tab[0, 2].format = Constant.FormatVLegendBright;

         // Heading row with name, raw and formatted columns. Only this row keeps the legend
         // format, because the loop below starts at row 1.
         tab[0, 0].value = rm.GetString("RIO_Header");
         tab[0, 1].value = rm.GetString("RIO_Raw");
         tab[0, 2].value = rm.GetString("RIO_Formatted");

         tab[1, 0].value = rm.GetString("RIO_Version");
         // Raw values are converted with ToString, so the raw column shows their default text
         // form, while the formatted column shows FormatedValue without a unit.
         tab[1, 1].value = MyKeyData.E300keyData.HeaderParameterVersionTyp.RawValue.ToString();
         tab[1, 2].value = MyKeyData.E300keyData.HeaderParameterVersionTyp.FormatedValue;

         tab[2, 0].value = rm.GetString("RIO_StartAddress");
         tab[2, 1].value = MyKeyData.E300keyData.HeaderParameterStartAddress.RawValue.ToString();
         tab[2, 2].value = MyKeyData.E300keyData.HeaderParameterStartAddress.FormatedValue;

         tab[3, 0].value = rm.GetString("RIO_CorrAxle");
         tab[3, 1].value = MyKeyData.E300keyData.HeaderParameterAxisCorrectionValue.RawValue.ToString();
         tab[3, 2].value = MyKeyData.E300keyData.HeaderParameterAxisCorrectionValue.FormatedValue;

         tab[4, 0].value = rm.GetString("RIO_DynTyreRad");
         tab[4, 1].value = MyKeyData.E300keyData.HeaderParameterDynamicTireRadius.RawValue.ToString();
         tab[4, 2].value = MyKeyData.E300keyData.HeaderParameterDynamicTireRadius.FormatedValue;

         tab[5, 0].value = rm.GetString("RIO_CorrTransRatio");
         tab[5, 1].value = MyKeyData.E300keyData.HeaderParameterCorrectionGearTransmissionRatio.RawValue.ToString();
         tab[5, 2].value = MyKeyData.E300keyData.HeaderParameterCorrectionGearTransmissionRatio.FormatedValue;

         tab[6, 0].value = rm.GetString("RIO_NoCum");
         tab[6, 1].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfNoCumulation.RawValue.ToString();
         tab[6, 2].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfNoCumulation.FormatedValue;

         tab[7, 0].value = rm.GetString("RIO_NoCumReasons");
         tab[7, 1].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoCumulation.RawValue.ToString();
         tab[7, 2].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoCumulation.FormatedValue;

         tab[8, 0].value = rm.GetString("RIO_Consistence");
         tab[8, 1].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfConsistence.RawValue.ToString();
         tab[8, 2].value = MyKeyData.E300keyData.HeaderParameterTimeSlicesOfConsistence.FormatedValue;

         tab[9, 0].value = rm.GetString("RIO_NoConsReasons");
         tab[9, 1].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoConsistence.RawValue.ToString();
         tab[9, 2].value = MyKeyData.E300keyData.HeaderParameterReasonsForNoConsistence.FormatedValue;

         tab[10, 0].value = rm.GetString("RIO_OpCycles");
         tab[10, 1].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCycles.RawValue.ToString();
         tab[10, 2].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCycles.FormatedValue;

         tab[11, 0].value = rm.GetString("RIO_OpCyclesHidden");
         tab[11, 1].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCyclesHidden.RawValue.ToString();
         tab[11, 2].value = MyKeyData.E300keyData.HeaderParameterNumOfOperationCyclesHidden.FormatedValue;

         // i runs from 0 to 10 and writes row i+1, so rows 1 to 11 get body formats and row 0 is
         // left alone. Adding a parameter row means raising both the array size and this bound.
         for (int i = 0; i < 11; i++)
         {
            // The template is assigned first, then width and prozent, since the template
            // assignment replaces the whole format.
            tab[i + 1, 0].format = Constant.FormatWhiteValueKD;
            // The name column gets width -1 and the two value columns width 25; prozent is set to
            // true on all three.
            tab[i + 1, 0].format.width = -1;
            tab[i + 1, 0].format.prozent = true;
            tab[i + 1, 1].format = Constant.FormatValueBright250;
            tab[i + 1, 1].format.width = 25;
            tab[i + 1, 1].format.prozent = true;
            tab[i + 1, 2].format = Constant.FormatValueBright250;
            tab[i + 1, 2].format.width = 25;
            tab[i + 1, 2].format.prozent = true;
         }

         // CreateKeyDataContent places this table below the key-figure grid, after two line
         // breaks.
         return HTMLWriter.Table(tab, 0, 0, 100, true).ToString();
      }

      /// <summary>
      /// Builds the E200 grid with the same 22 by 8 layout, headings and most labels as the E300
      /// grid, but reads from E200keyData. Some figures are shown as the literal "n.a." with an
      /// empty unit, right-block rows 17 and 18 show two header parameters with literal units, and
      /// rows 19 and 21 on the right are blank.
      /// </summary>
      private string CreateKeyDataTabE200(ref DIWAKeyFigues MyKeyData)
      {
         // Same size as the E300 grid, so the two key-figure tables on the page have matching rows
         // and columns.
         HtmlTabField[,] tab = new HtmlTabField[22, 8];

         int FormatWidthIndice = 100;

         tab[0, 0].format = Constant.FormatVLegendBright;
         tab[0, 1].format = Constant.FormatVLegendBright;
         tab[0, 2].format = Constant.FormatVLegendBright;
         tab[0, 2].format.width = FormatWidthIndice;
         tab[0, 3].format = Constant.FormatEmptyValue5;
         tab[0, 4].format = Constant.FormatVLegendBright;
         tab[0, 5].format = Constant.FormatVLegendBright;
         tab[0, 6].format = Constant.FormatVLegendBright;
         tab[0, 7].format = Constant.FormatVLegendBright;
         tab[0, 7].format.width = FormatWidthIndice;

         // Heading row built exactly as in the E300 grid, with the right block copying the left
         // block's heading strings.
         tab[0, 0].value = rm.GetString("RIO_Indice");
         tab[0, 1].value = rm.GetString("RIO_Value");
         tab[0, 2].value = rm.GetString("RIO_Unit");
         tab[0, 5].value = tab[0, 0].value;
         tab[0, 6].value = tab[0, 1].value;
         tab[0, 7].value = tab[0, 2].value;

         // Left-block rows 1 and 3 to 7 use the same keys and figures as the E300 grid, read from
         // E200keyData.
         tab[1, 0].value = rm.GetString("RIOKeyData1");
         tab[1, 1].value = MyKeyData.E200keyData.TotalTime.FormatedValue;
         tab[1, 2].value = MyKeyData.E200keyData.TotalTime.FormatedUnit;

         tab[1, 0].format = Constant.FormatWhiteValueKD;
         tab[1, 1].format = Constant.FormatValueBright250;
         tab[1, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[1, 2].format = Constant.FormatValueBright250;
         tab[1, 2].format.width = FormatWidthIndice;
         tab[1, 3].format = Constant.FormatEmptyValue5;

         // null line
         tab[2, 0].format = Constant.FormatWhiteValueKD;
         tab[2, 1].format = Constant.FormatValueBright250;
         tab[2, 2].format = Constant.FormatValueBright250;
         tab[2, 2].format.width = FormatWidthIndice;
         tab[2, 3].format = Constant.FormatEmptyValue5;

         tab[3, 0].value = rm.GetString("RIOKeyData2");
         tab[3, 1].value = MyKeyData.E200keyData.TotalMileage.FormatedValue;
         tab[3, 2].value = MyKeyData.E200keyData.TotalMileage.FormatedUnit;

         tab[3, 0].format = Constant.FormatWhiteValueKD;
         tab[3, 1].format = Constant.FormatValueBright250;
         tab[3, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[3, 2].format = Constant.FormatValueBright250;
         tab[3, 2].format.width = FormatWidthIndice;
         tab[3, 3].format = Constant.FormatEmptyValue5;

         tab[4, 0].value = rm.GetString("RIOKeyData3");
         tab[4, 1].value = MyKeyData.E200keyData.Mileage1Gear.FormatedValue;
         tab[4, 2].value = MyKeyData.E200keyData.Mileage1Gear.FormatedUnit;

         tab[4, 0].format = Constant.FormatWhiteValueKD;
         tab[4, 1].format = Constant.FormatValueBright250;
         tab[4, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[4, 2].format = Constant.FormatValueBright250;
         tab[4, 2].format.width = FormatWidthIndice;
         tab[4, 3].format = Constant.FormatEmptyValue5;


         tab[5, 0].value = rm.GetString("RIOKeyData4");
         tab[5, 1].value = MyKeyData.E200keyData.Mileage2Gear.FormatedValue;
         tab[5, 2].value = MyKeyData.E200keyData.Mileage2Gear.FormatedUnit;

         tab[5, 0].format = Constant.FormatWhiteValueKD;
         tab[5, 1].format = Constant.FormatValueBright250;
         tab[5, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[5, 2].format = Constant.FormatValueBright250;
         tab[5, 2].format.width = FormatWidthIndice;
         tab[5, 3].format = Constant.FormatEmptyValue5;

         tab[6, 0].value = rm.GetString("RIOKeyData5");
         tab[6, 1].value = MyKeyData.E200keyData.Mileage3Gear.FormatedValue;
         tab[6, 2].value = MyKeyData.E200keyData.Mileage3Gear.FormatedUnit;

         tab[6, 0].format = Constant.FormatWhiteValueKD;
         tab[6, 1].format = Constant.FormatValueBright250;
         tab[6, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[6, 2].format = Constant.FormatValueBright250;
         tab[6, 2].format.width = FormatWidthIndice;
         tab[6, 3].format = Constant.FormatEmptyValue5;

         tab[7, 0].value = rm.GetString("RIOKeyData6");
         tab[7, 1].value = MyKeyData.E200keyData.Mileage4Gear.FormatedValue;
         tab[7, 2].value = MyKeyData.E200keyData.Mileage4Gear.FormatedUnit;

         tab[7, 0].format = Constant.FormatWhiteValueKD;
         tab[7, 1].format = Constant.FormatValueBright250;
         tab[7, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[7, 2].format = Constant.FormatValueBright250;
         tab[7, 2].format.width = FormatWidthIndice;
         tab[7, 3].format = Constant.FormatEmptyValue5;

         // null line
         tab[8, 0].format = Constant.FormatWhiteValueKD;
         tab[8, 1].format = Constant.FormatValueBright250;
         tab[8, 2].format = Constant.FormatValueBright250;
         tab[8, 2].format.width = FormatWidthIndice;
         tab[8, 3].format = Constant.FormatEmptyValue5;

         // Rows 9 and 10 use the label keys RIOKeyData39 and RIOKeyData43 instead of RIOKeyData9
         // and RIOKeyData10, although they read the same-named NumOfStopsPerKm and
         // NumOfBrakingsPerKm; row 11 keeps RIOKeyData11.
         tab[9, 0].value = rm.GetString("RIOKeyData39");
         tab[9, 1].value = MyKeyData.E200keyData.NumOfStopsPerKm.FormatedValue;
         tab[9, 2].value = MyKeyData.E200keyData.NumOfStopsPerKm.FormatedUnit;

         tab[9, 0].format = Constant.FormatWhiteValueKD;
         tab[9, 1].format = Constant.FormatValueBright250;
         tab[9, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[9, 2].format = Constant.FormatValueBright250;
         tab[9, 2].format.width = FormatWidthIndice;
         tab[9, 3].format = Constant.FormatEmptyValue5;

         tab[10, 0].value = rm.GetString("RIOKeyData43");
         tab[10, 1].value = MyKeyData.E200keyData.NumOfBrakingsPerKm.FormatedValue;
         tab[10, 2].value = MyKeyData.E200keyData.NumOfBrakingsPerKm.FormatedUnit;

         tab[10, 0].format = Constant.FormatWhiteValueKD;
         tab[10, 1].format = Constant.FormatValueBright250;
         tab[10, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[10, 2].format = Constant.FormatValueBright250;
         tab[10, 2].format.width = FormatWidthIndice;
         tab[10, 3].format = Constant.FormatEmptyValue5;

         tab[11, 0].value = rm.GetString("RIOKeyData11");
         tab[11, 1].value = MyKeyData.E200keyData.NumOfShiftingsPerKm.FormatedValue;
         tab[11, 2].value = MyKeyData.E200keyData.NumOfShiftingsPerKm.FormatedUnit;

         tab[11, 0].format = Constant.FormatWhiteValueKD;
         tab[11, 1].format = Constant.FormatValueBright250;
         tab[11, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[11, 2].format = Constant.FormatValueBright250;
         tab[11, 2].format.width = FormatWidthIndice;
         tab[11, 3].format = Constant.FormatEmptyValue5;

         // null line
         tab[12, 0].format = Constant.FormatWhiteValueKD;
         tab[12, 1].format = Constant.FormatValueBright250;
         tab[12, 2].format = Constant.FormatValueBright250;
         tab[12, 2].format.width = FormatWidthIndice;
         tab[12, 3].format = Constant.FormatEmptyValue5;

         // Row 13 is the only time-ratio row that reads a value from E200keyData.
         tab[13, 0].value = rm.GetString("RIOKeyData12");
         tab[13, 1].value = MyKeyData.E200keyData.RatioDriveToStandstillTime.FormatedValue;
         tab[13, 2].value = MyKeyData.E200keyData.RatioDriveToStandstillTime.FormatedUnit;

         tab[13, 0].format = Constant.FormatWhiteValueKD;
         tab[13, 1].format = Constant.FormatValueBright250;
         tab[13, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[13, 2].format = Constant.FormatValueBright250;
         tab[13, 2].format.width = FormatWidthIndice;
         tab[13, 3].format = Constant.FormatEmptyValue5;

         // Rows 14 to 16 keep their labels but show the literal "n.a." with an empty unit; no
         // E200keyData field is read for them.
         tab[14, 0].value = rm.GetString("RIOKeyData13");
         tab[14, 1].value = "n.a.";
         tab[14, 2].value = "";

         tab[14, 0].format = Constant.FormatWhiteValueKD;
         tab[14, 1].format = Constant.FormatValueBright250;
         tab[14, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[14, 2].format = Constant.FormatValueBright250;
         tab[14, 2].format.width = FormatWidthIndice;
         tab[14, 3].format = Constant.FormatEmptyValue5;

         tab[15, 0].value = rm.GetString("RIOKeyData14");
         tab[15, 1].value = "n.a.";
         tab[15, 2].value = "";

         tab[15, 0].format = Constant.FormatWhiteValueKD;
         tab[15, 1].format = Constant.FormatValueBright250;
         tab[15, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[15, 2].format = Constant.FormatValueBright250;
         tab[15, 2].format.width = FormatWidthIndice;
         tab[15, 3].format = Constant.FormatEmptyValue5;

         tab[16, 0].value = rm.GetString("RIOKeyData15");
         tab[16, 1].value = "n.a.";
         tab[16, 2].value = "";

         tab[16, 0].format = Constant.FormatWhiteValueKD;
         tab[16, 1].format = Constant.FormatValueBright250;
         tab[16, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[16, 2].format = Constant.FormatValueBright250;
         tab[16, 2].format.width = FormatWidthIndice;
         tab[16, 3].format = Constant.FormatEmptyValue5;

         // null line
         tab[17, 0].format = Constant.FormatWhiteValueKD;
         tab[17, 1].format = Constant.FormatValueBright250;
         tab[17, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[17, 2].format = Constant.FormatValueBright250;
         tab[17, 2].format.width = FormatWidthIndice;
         tab[17, 3].format = Constant.FormatEmptyValue5;

         // Rows 18, 19 and 21 read the two average speeds and the transmission oil temperature
         // from E200keyData, as in the E300 grid.
         tab[18, 0].value = rm.GetString("RIOKeyData16");
         tab[18, 1].value = MyKeyData.E200keyData.AverageSpeedWithStops.FormatedValue;
         tab[18, 2].value = MyKeyData.E200keyData.AverageSpeedWithStops.FormatedUnit;

         tab[18, 0].format = Constant.FormatWhiteValueKD;
         tab[18, 1].format = Constant.FormatValueBright250;
         tab[18, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[18, 2].format = Constant.FormatValueBright250;
         tab[18, 2].format.width = FormatWidthIndice;
         tab[18, 3].format = Constant.FormatEmptyValue5;

         tab[19, 0].value = rm.GetString("RIOKeyData17");
         tab[19, 1].value = MyKeyData.E200keyData.AverageSpeedWithoutStops.FormatedValue;
         tab[19, 2].value = MyKeyData.E200keyData.AverageSpeedWithoutStops.FormatedUnit;

         tab[19, 0].format = Constant.FormatWhiteValueKD;
         tab[19, 1].format = Constant.FormatValueBright250;
         tab[19, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[19, 2].format = Constant.FormatValueBright250;
         tab[19, 2].format.width = FormatWidthIndice;
         tab[19, 3].format = Constant.FormatEmptyValue5;

         // null line
         tab[20, 0].format = Constant.FormatWhiteValueKD;
         tab[20, 1].format = Constant.FormatValueBright250;
         tab[20, 2].format = Constant.FormatValueBright250;
         tab[20, 2].format.width = FormatWidthIndice;
         tab[20, 3].format = Constant.FormatEmptyValue5;

         tab[21, 0].value = rm.GetString("RIOKeyData18");
         tab[21, 1].value = MyKeyData.E200keyData.AverageTemperatureTransOil.FormatedValue;
         tab[21, 2].value = MyKeyData.E200keyData.AverageTemperatureTransOil.FormatedUnit;

         tab[21, 0].format = Constant.FormatWhiteValueKD;
         tab[21, 1].format = Constant.FormatValueBright250;
         tab[21, 1].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[21, 2].format = Constant.FormatValueBright250;
         tab[21, 2].format.width = FormatWidthIndice;
         tab[21, 3].format = Constant.FormatEmptyValue5;

         // Right-block row 1 keeps its label but shows "n.a." instead of reading a figure.
         tab[1, 5].value = rm.GetString("RIOKeyData19");
         tab[1, 6].value = "n.a.";
         tab[1, 7].value = "";

         tab[1, 5].format = Constant.FormatWhiteValueKD;
         tab[1, 6].format = Constant.FormatValueBright250;
         tab[1, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[1, 7].format = Constant.FormatValueBright250;
         tab[1, 7].format.width = FormatWidthIndice;

         // null line
         tab[2, 5].format = Constant.FormatWhiteValueKD;
         tab[2, 6].format = Constant.FormatValueBright250;
         tab[2, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[2, 7].format = Constant.FormatValueBright250;
         tab[2, 7].format.width = FormatWidthIndice;

         // Rows 3 to 6 and row 8 read the gear-shift counts from E200keyData, as in the E300 grid.
         tab[3, 5].value = rm.GetString("RIOKeyData20");
         tab[3, 6].value = MyKeyData.E200keyData.NumOfGearShifts.FormatedValue;
         tab[3, 7].value = MyKeyData.E200keyData.NumOfGearShifts.FormatedUnit;

         tab[3, 5].format = Constant.FormatWhiteValueKD;
         tab[3, 6].format = Constant.FormatValueBright250;
         tab[3, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[3, 7].format = Constant.FormatValueBright250;
         tab[3, 7].format.width = FormatWidthIndice;

         tab[4, 5].value = rm.GetString("RIOKeyData21");
         tab[4, 6].value = MyKeyData.E200keyData.NumOfGearShifts1_2.FormatedValue;
         tab[4, 7].value = MyKeyData.E200keyData.NumOfGearShifts1_2.FormatedUnit;

         tab[4, 5].format = Constant.FormatWhiteValueKD;
         tab[4, 6].format = Constant.FormatValueBright250;
         tab[4, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[4, 7].format = Constant.FormatValueBright250;
         tab[4, 7].format.width = FormatWidthIndice;

         tab[5, 5].value = rm.GetString("RIOKeyData22");
         tab[5, 6].value = MyKeyData.E200keyData.NumOfGearShifts2_3.FormatedValue;
         tab[5, 7].value = MyKeyData.E200keyData.NumOfGearShifts2_3.FormatedUnit;

         tab[5, 5].format = Constant.FormatWhiteValueKD;
         tab[5, 6].format = Constant.FormatValueBright250;
         tab[5, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[5, 7].format = Constant.FormatValueBright250;
         tab[5, 7].format.width = FormatWidthIndice;

         tab[6, 5].value = rm.GetString("RIOKeyData23");
         tab[6, 6].value = MyKeyData.E200keyData.NumOfGearShifts3_4.FormatedValue;
         tab[6, 7].value = MyKeyData.E200keyData.NumOfGearShifts3_4.FormatedUnit;

         tab[6, 5].format = Constant.FormatWhiteValueKD;
         tab[6, 6].format = Constant.FormatValueBright250;
         tab[6, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[6, 7].format = Constant.FormatValueBright250;
         tab[6, 7].format.width = FormatWidthIndice;

         // null line
         tab[7, 5].format = Constant.FormatWhiteValueKD;
         tab[7, 6].format = Constant.FormatValueBright250;
         tab[7, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[7, 7].format = Constant.FormatValueBright250;
         tab[7, 7].format.width = FormatWidthIndice;

         tab[8, 5].value = rm.GetString("RIOKeyData26");
         tab[8, 6].value = MyKeyData.E200keyData.NumOfGearShiftsPerHour.FormatedValue;
         tab[8, 7].value = MyKeyData.E200keyData.NumOfGearShiftsPerHour.FormatedUnit;

         tab[8, 5].format = Constant.FormatWhiteValueKD;
         tab[8, 6].format = Constant.FormatValueBright250;
         tab[8, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[8, 7].format = Constant.FormatValueBright250;
         tab[8, 7].format.width = FormatWidthIndice;

         // null line
         tab[9, 5].format = Constant.FormatWhiteValueKD;
         tab[9, 6].format = Constant.FormatValueBright250;
         tab[9, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[9, 7].format = Constant.FormatValueBright250;
         tab[9, 7].format.width = FormatWidthIndice;

         // Row 10 keeps its label and shows "n.a." with an empty unit.
         tab[10, 5].value = rm.GetString("RIOKeyData27");
         tab[10, 6].value = "n.a.";
         tab[10, 7].value = "";

         tab[10, 5].format = Constant.FormatWhiteValueKD;
         tab[10, 6].format = Constant.FormatValueBright250;
         tab[10, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[10, 7].format = Constant.FormatValueBright250;
         tab[10, 7].format.width = FormatWidthIndice;

         // null line
         tab[11, 5].format = Constant.FormatWhiteValueKD;
         tab[11, 6].format = Constant.FormatValueBright250;
         tab[11, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[11, 7].format = Constant.FormatValueBright250;
         tab[11, 7].format.width = FormatWidthIndice;

         // Rows 12 to 15 read the share of drive time for gears 1 to 4 from E200keyData.
         tab[12, 5].value = rm.GetString("RIOKeyData28");
         tab[12, 6].value = MyKeyData.E200keyData.PartOfDriveTime1Gear.FormatedValue;
         tab[12, 7].value = MyKeyData.E200keyData.PartOfDriveTime1Gear.FormatedUnit;

         tab[12, 5].format = Constant.FormatWhiteValueKD;
         tab[12, 6].format = Constant.FormatValueBright250;
         tab[12, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[12, 7].format = Constant.FormatValueBright250;
         tab[12, 7].format.width = FormatWidthIndice;

         tab[13, 5].value = rm.GetString("RIOKeyData29");
         tab[13, 6].value = MyKeyData.E200keyData.PartOfDriveTime2Gear.FormatedValue;
         tab[13, 7].value = MyKeyData.E200keyData.PartOfDriveTime2Gear.FormatedUnit;

         tab[13, 5].format = Constant.FormatWhiteValueKD;
         tab[13, 6].format = Constant.FormatValueBright250;
         tab[13, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[13, 7].format = Constant.FormatValueBright250;
         tab[13, 7].format.width = FormatWidthIndice;

         tab[14, 5].value = rm.GetString("RIOKeyData30");
         tab[14, 6].value = MyKeyData.E200keyData.PartOfDriveTime3Gear.FormatedValue;
         tab[14, 7].value = MyKeyData.E200keyData.PartOfDriveTime3Gear.FormatedUnit;

         tab[14, 5].format = Constant.FormatWhiteValueKD;
         tab[14, 6].format = Constant.FormatValueBright250;
         tab[14, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[14, 7].format = Constant.FormatValueBright250;
         tab[14, 7].format.width = FormatWidthIndice;

         tab[15, 5].value = rm.GetString("RIOKeyData31");
         tab[15, 6].value = MyKeyData.E200keyData.PartOfDriveTime4Gear.FormatedValue;
         tab[15, 7].value = MyKeyData.E200keyData.PartOfDriveTime4Gear.FormatedUnit;

         tab[15, 5].format = Constant.FormatWhiteValueKD;
         tab[15, 6].format = Constant.FormatValueBright250;
         tab[15, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[15, 7].format = Constant.FormatValueBright250;
         tab[15, 7].format.width = FormatWidthIndice;

         // null line
         tab[16, 5].format = Constant.FormatWhiteValueKD;
         tab[16, 6].format = Constant.FormatValueBright250;
         tab[16, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[16, 7].format = Constant.FormatValueBright250;
         tab[16, 7].format.width = FormatWidthIndice;

         // Rows 17 and 18 show two header parameters of the E200 set under the labels RIOKeyData40
         // and RIOKeyData41; unlike the other rows, their unit text is written here as a fixed
         // string rather than taken from FormatedUnit.
         tab[17, 5].value = rm.GetString("RIOKeyData40");
         tab[17, 6].value = MyKeyData.E200keyData.HeaderParameterDynamicTireRadius.FormatedValue;
         // The unit text "mm" is fixed here, so it has to be kept in step by hand with how the
         // tire radius value is formatted.
         tab[17, 7].value = "mm";

         tab[17, 5].format = Constant.FormatWhiteValueKD;
         tab[17, 6].format = Constant.FormatValueBright250;
         tab[17, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[17, 7].format = Constant.FormatValueBright250;
         tab[17, 7].format.width = FormatWidthIndice;

         tab[18, 5].value = rm.GetString("RIOKeyData41");
         tab[18, 6].value = MyKeyData.E200keyData.HeaderParameterAxisCorrectionValue.FormatedValue;
         // The text "*1000" is shown unchanged in the unit column next to the formatted axis
         // correction value.
         tab[18, 7].value = "*1000";

         tab[18, 5].format = Constant.FormatWhiteValueKD;
         tab[18, 6].format = Constant.FormatValueBright250;
         tab[18, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[18, 7].format = Constant.FormatValueBright250;
         tab[18, 7].format.width = FormatWidthIndice;

         // Rows 19 and 21 get empty label, value and unit text but full body formats, so they
         // render as blank rows styled like the rest of the right block.
         tab[19, 5].value = "";
         tab[19, 6].value = "";
         tab[19, 7].value = "";

         tab[19, 5].format = Constant.FormatWhiteValueKD;
         tab[19, 6].format = Constant.FormatValueBright250;
         tab[19, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[19, 7].format = Constant.FormatValueBright250;
         tab[19, 7].format.width = FormatWidthIndice;

         // null line
         tab[20, 5].format = Constant.FormatWhiteValueKD;
         tab[20, 6].format = Constant.FormatValueBright250;
         tab[20, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[20, 7].format = Constant.FormatValueBright250;
         tab[20, 7].format.width = FormatWidthIndice;

         tab[21, 5].value = "";
         tab[21, 6].value = "";
         tab[21, 7].value = "";

         tab[21, 5].format = Constant.FormatWhiteValueKD;
         tab[21, 6].format = Constant.FormatValueBright250;
         tab[21, 6].format.align = VALLAREX.BasicApplicationLayer.IO.HTML.Alignment.Justified;
         tab[21, 7].format = Constant.FormatValueBright250;
         tab[21, 7].format.width = FormatWidthIndice;

         // CreateKeyDataContent places this table after the E200 alert; it uses the same Table
         // arguments as the other two grids.
         return HTMLWriter.Table(tab, 0, 0, 100, true).ToString();
      }
   }
}
