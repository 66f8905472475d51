/*
 * Builds the key-data HTML page of a report for a KWP_DIWA3_E200_ECUFile. The constructor fixes
 * the target file, and CreatePage builds the shared page header, fills the content and writes the
 * file. CreateKeyDataContent checks the runtime data and asks a KeyFigureManager for the Smartbox
 * key figures. It then either lays them out in a two-half table through CreateKeyDataTab or puts a
 * localized warning with an attention image in the table's place. Page state lives in fields not
 * declared here: strFilenamePage, strHTMLCodeHeader and strHTMLCodeContent, so the content must be
 * built before WriteHTMLPage runs. Exceptions while building content are caught there and become a
 * message, while exceptions from the header or the write give a PageIOError result.
 */
using System;
using System.IO;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.BasicApplicationLayer.Settings;


namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
	/// <summary>
	/// Die Klasse <see cref="ReportPageKeydata"/> generiert die Seite mit den Key-Data. 
	/// </summary>
	public class ReportPageKeydata : ReportPage
	{

		/// <summary>
		/// Konstruktor der Klasse <see cref="ReportPageKeydata"/>.
		/// </summary>
		/// <param name="path">anzulegender Report-Pfad</param>
		public ReportPageKeydata(string path)
		{
			// The report folder is kept as the base for this page; the page's own file name is
			// resolved inside it on the next line.
			strPathHTMLReport = path;
			// Path.Combine joins the folder with the resource file name, so the caller must pass a
			// folder and not a file path; for example, folder report and file name keydata.html
			// give report\keydata.html.
			strFilenamePage = Path.Combine(strPathHTMLReport,ResourceReportFilenames.FilenamePageKeyData);
		}

		/// <summary>
		/// Stellt eine Diagnose-Seite mit den Key-Data bereit.
		/// </summary>
		/// <param name="dataObject">DiagnoseFile Object</param>
		public ReportPageResult CreatePage(KWP_DIWA3_E200_ECUFile dataObject)
		{
			try
			{
				// The header is built for ReportContentPages.KeyData from the same data object,
				// and its HTML is kept in strHTMLCodeHeader, which is set before the page is
				// written below.
				objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.KeyData, dataObject);
				strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

				// Must run before WriteHTMLPage because it fills strHTMLCodeContent; its own
				// exceptions are handled inside it and replaced by a warning message, so invalid
				// data still leads to a written page.
				CreateKeyDataContent(dataObject);
				// Writes strHTMLCodeContent to the file fixed in the constructor; an exception
				// while writing jumps to the handler below, and the method then returns a
				// PageIOError result instead of a valid one.
				WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

				// The result is marked valid whenever the write succeeds, even if the content is a
				// warning message, because CreateKeyDataContent reports data problems only inside
				// the page text.
				ReportPageResult result = new ReportPageResult();
				result.ResultIsValid = true;

				return result;
			}
			catch (Exception exc)
			{
				// The exception goes to the debug output and to the logger and is then turned into
				// a result object, so the failure is not rethrown from this method.
				System.Diagnostics.Debug.WriteLine("Exception = " + exc.Message + "Wo: " + exc.StackTrace);
				objLogger.Log(exc);

				ReportPageResult ErrorCreatePage = new ReportPageResult();
				// Exceptions from the header generator or from writing are all reported as
				// PageIOError; the exception text is carried in Message, and ResultIsValid is
				// false so the caller can tell this case from a written page.
				ErrorCreatePage.PageState = ReportPageState.PageIOError;
				ErrorCreatePage.Message = exc.Message.ToString();
				ErrorCreatePage.ResultIsValid = false;

				return ErrorCreatePage;
			}
		}

		#region Methoden zum Schreiben des Seiteninhalts
		/// <summary>
		/// Schreibt den Content der Keydata Seite.
		/// </summary>
		/// <param name="dataObject">Data-Object</param>
		private void CreateKeyDataContent(KWP_DIWA3_E200_ECUFile dataObject)
		{
			try
			{
				// The && stops early, so DataFields[0] is read only when the runtime data as a
				// whole is valid; an exception from reading that first field lands in the catch
				// below and gives the evaluation-error message.
				if (dataObject.RuntimeData.DataIsValid && 
					dataObject.RuntimeData.DataFields[0].DataIsValid)
				{
					KeyFigureManager keyFigureManager = new KeyFigureManager();
					// The key figures are computed for ProjectTyp.Smartbox with the axle and
					// dynamic tyre radius taken from the file's SmartBox info; the E200 block that
					// the table reads is part of the returned object.
					DIWAKeyFigues DIWAKeyFigureData = keyFigureManager.GetDIWAKeyFigures(dataObject.RuntimeData,
												VALLAREX.DiagnosticLayer.Defines.ProjectTyp.Smartbox,
												dataObject.SmartBoxInfoData.Axle,
												dataObject.SmartBoxInfoData.DynamicTyreRadius);

					// Both the overall result and its E200 block must be valid because the table
					// reads only E200keyData; if either is invalid, a SORT_Invalid warning is
					// written in place of the table.
					if (DIWAKeyFigureData.DataIsValid && DIWAKeyFigureData.E200keyData.DataIsValid)
					{
						// The key figures are passed by reference; CreateKeyDataTab reads
						// E200keyData from them to fill the table cells.
						string htmlTabPRData = CreateKeyDataTab(ref DIWAKeyFigureData);
						// The content is assigned, not appended, so each call replaces any earlier
						// content; two line breaks follow the table.
						strHTMLCodeContent = htmlTabPRData + "<br><br>";
					}
					else
					{
						// The resource text is wrapped by CreateMessage together with the
						// attention image file name, giving the warning markup that is written in
						// place of the table.
						strHTMLCodeContent = rm.GetString("SORT_Invalid").CreateMessage(ResourceReportFilenames.FilenameImageAttention).ToString();
					}
					
				}
				else
				{
					// Reached when the runtime data or its first data field is invalid; no key
					// figures are computed in that case, and the page shows only this warning.
					strHTMLCodeContent = rm.GetString("InvalidRuntimeData").CreateMessage(ResourceReportFilenames.FilenameImageAttention).ToString();
				}
			}
			catch (Exception exc)
			{
				System.Diagnostics.Debug.WriteLine("Exception = " + exc.Message + "Wo: " + exc.StackTrace);
				objLogger.Log(exc);

				// Any exception while computing the key figures or building the table ends here,
				// so the page is still written, with an error message and no table.
				strHTMLCodeContent = rm.GetString("ErrorStatusEvaluation").CreateMessage(ResourceReportFilenames.FilenameImageAttention).ToString();
			}
			
		}

		/// <summary>
		/// Erstellt eine HTML Tabelle mit den Werten.
		/// </summary>
		private string CreateKeyDataTab(ref DIWAKeyFigues MyKeyData)
		{
			// Width for the unit columns 2 and 7, which every one of the 22 rows sets, so both
			// unit columns line up down the table.
			int i = 100; // Spaltenbreite 100px
			
			// The grid has 22 rows and 8 columns. Row 0 holds the captions and rows 1 to 21 the
			// figures. Columns 0 to 2 are label, value and unit of the left half, column 3 is a
			// narrow spacer, and columns 5 to 7 are label, value and unit of the right half.
			// Column 4 is set only in row 0. Cells are written in place without being created
			// first, and a cell that is never set keeps its default format and value.
			HtmlTabField[,] keyData = new HtmlTabField[22, 8];

			#region TITELZEILE
			// alle Formate
			keyData[0, 0].format = Constant.FormatVLegendBright;
			keyData[0, 1].format = Constant.FormatVLegendBright;
			keyData[0, 2].format = Constant.FormatVLegendBright;
			// The width is set after the format is assigned because assigning the format replaces
			// it and would drop a width set earlier; every row keeps this order for columns 2 and
			// 7.
			keyData[0, 2].format.width = i;
			// Column 3 gets the spacer format in every row, which separates the two halves; column
			// 4 gets a caption format here but no value.
			keyData[0, 3].format = Constant.FormatEmptyValue5;
			keyData[0, 4].format = Constant.FormatVLegendBright;
			keyData[0, 5].format = Constant.FormatVLegendBright;
			keyData[0, 6].format = Constant.FormatVLegendBright;
			keyData[0, 7].format = Constant.FormatVLegendBright;
			keyData[0, 7].format.width = i;

			// alle Werte
			keyData[0, 0].value = rm.GetString("RIO_Indice");
			keyData[0, 1].value = rm.GetString("RIO_Value");
			keyData[0, 2].value = rm.GetString("RIO_Unit");
			// The right-half captions copy the left ones, so a changed resource text appears in
			// both halves.
			keyData[0, 5].value = keyData[0, 0].value;
			keyData[0, 6].value = keyData[0, 1].value;
			keyData[0, 7].value = keyData[0, 2].value;
			#endregion

			#region KEYDATA
			// Each figure row sets a resource label, then the FormatedValue and FormatedUnit of
			// one E200 figure, a right-aligned value cell and the fixed-width unit cell. Rows are
			// placed by index, so moving a figure means changing every index in its row.
			keyData[1, 0].value = rm.GetString("RIOKeyData1");
			keyData[1, 1].value = MyKeyData.E200keyData.TotalTime.FormatedValue;
			keyData[1, 2].value = MyKeyData.E200keyData.TotalTime.FormatedUnit;
			keyData[1, 0].format = Constant.FormatWhiteValueKD;
			keyData[1, 1].format = Constant.FormatValueBright250;
			keyData[1, 1].format.align = Alignment.Right;
			keyData[1, 2].format = Constant.FormatValueBright250;
			keyData[1, 2].format.width = i;
			keyData[1, 3].format = Constant.FormatEmptyValue5;

			// Rows that get formats but no values, such as 2, 8, 12, 17 and 20 on the left, stay
			// without text and split the figures into groups.
			keyData[2, 0].format = Constant.FormatWhiteValueKD;
			keyData[2, 1].format = Constant.FormatValueBright250;
			keyData[2, 2].format = Constant.FormatValueBright250;
			keyData[2, 2].format.width = i;
			keyData[2, 3].format = Constant.FormatEmptyValue5;

			keyData[3, 0].value = rm.GetString("RIOKeyData2");
			keyData[3, 1].value = MyKeyData.E200keyData.TotalMileage.FormatedValue;
			keyData[3, 2].value = MyKeyData.E200keyData.TotalMileage.FormatedUnit;
			keyData[3, 0].format = Constant.FormatWhiteValueKD;
			keyData[3, 1].format = Constant.FormatValueBright250;
			keyData[3, 1].format.align = Alignment.Right;
			keyData[3, 2].format = Constant.FormatValueBright250;
			keyData[3, 2].format.width = i;
			keyData[3, 3].format = Constant.FormatEmptyValue5;

			keyData[4, 0].value = rm.GetString("RIOKeyData3");
			keyData[4, 1].value = MyKeyData.E200keyData.Mileage1Gear.FormatedValue;
			keyData[4, 2].value = MyKeyData.E200keyData.Mileage1Gear.FormatedUnit;
			keyData[4, 0].format = Constant.FormatWhiteValueKD;
			keyData[4, 1].format = Constant.FormatValueBright250;
			keyData[4, 1].format.align = Alignment.Right;
			keyData[4, 2].format = Constant.FormatValueBright250;
			keyData[4, 2].format.width = i;
			keyData[4, 3].format = Constant.FormatEmptyValue5;

			keyData[5, 0].value = rm.GetString("RIOKeyData4");
			keyData[5, 1].value = MyKeyData.E200keyData.Mileage2Gear.FormatedValue;
			keyData[5, 2].value = MyKeyData.E200keyData.Mileage2Gear.FormatedUnit;
			keyData[5, 0].format = Constant.FormatWhiteValueKD;
			keyData[5, 1].format = Constant.FormatValueBright250;
			keyData[5, 1].format.align = Alignment.Right;
			keyData[5, 2].format = Constant.FormatValueBright250;
			keyData[5, 2].format.width = i;
			keyData[5, 3].format = Constant.FormatEmptyValue5;

			keyData[6, 0].value = rm.GetString("RIOKeyData5");
			keyData[6, 1].value = MyKeyData.E200keyData.Mileage3Gear.FormatedValue;
			keyData[6, 2].value = MyKeyData.E200keyData.Mileage3Gear.FormatedUnit;
			keyData[6, 0].format = Constant.FormatWhiteValueKD;
			keyData[6, 1].format = Constant.FormatValueBright250;
			keyData[6, 1].format.align = Alignment.Right;
			keyData[6, 2].format = Constant.FormatValueBright250;
			keyData[6, 2].format.width = i;
			keyData[6, 3].format = Constant.FormatEmptyValue5;

			keyData[7, 0].value = rm.GetString("RIOKeyData6");
			keyData[7, 1].value = MyKeyData.E200keyData.Mileage4Gear.FormatedValue;
			keyData[7, 2].value = MyKeyData.E200keyData.Mileage4Gear.FormatedUnit;
			keyData[7, 0].format = Constant.FormatWhiteValueKD;
			keyData[7, 1].format = Constant.FormatValueBright250;
			keyData[7, 1].format.align = Alignment.Right;
			keyData[7, 2].format = Constant.FormatValueBright250;
			keyData[7, 2].format.width = i;
			keyData[7, 3].format = Constant.FormatEmptyValue5;

			keyData[8, 0].format = Constant.FormatWhiteValueKD;
			keyData[8, 1].format = Constant.FormatValueBright250;
			keyData[8, 2].format = Constant.FormatValueBright250;
			keyData[8, 2].format.width = i;
			keyData[8, 3].format = Constant.FormatEmptyValue5;

			keyData[9, 0].value = rm.GetString("RIOKeyData39");
			keyData[9, 1].value = MyKeyData.E200keyData.NumOfStopsPerKm.FormatedValue;
			keyData[9, 2].value = MyKeyData.E200keyData.NumOfStopsPerKm.FormatedUnit;
			keyData[9, 0].format = Constant.FormatWhiteValueKD;
			keyData[9, 1].format = Constant.FormatValueBright250;
			keyData[9, 1].format.align = Alignment.Right;
			keyData[9, 2].format = Constant.FormatValueBright250;
			keyData[9, 2].format.width = i;
			keyData[9, 3].format = Constant.FormatEmptyValue5;

			keyData[10, 0].value = rm.GetString("RIOKeyData43");
			keyData[10, 1].value = MyKeyData.E200keyData.NumOfBrakingsPerKm.FormatedValue;
			keyData[10, 2].value = MyKeyData.E200keyData.NumOfBrakingsPerKm.FormatedUnit;
			keyData[10, 0].format = Constant.FormatWhiteValueKD;
			keyData[10, 1].format = Constant.FormatValueBright250;
			keyData[10, 1].format.align = Alignment.Right;
			keyData[10, 2].format = Constant.FormatValueBright250;
			keyData[10, 2].format.width = i;
			keyData[10, 3].format = Constant.FormatEmptyValue5;

			keyData[11, 0].value = rm.GetString("RIOKeyData11");
			keyData[11, 1].value = MyKeyData.E200keyData.NumOfShiftingsPerKm.FormatedValue;
			keyData[11, 2].value = MyKeyData.E200keyData.NumOfShiftingsPerKm.FormatedUnit;
			keyData[11, 0].format = Constant.FormatWhiteValueKD;
			keyData[11, 1].format = Constant.FormatValueBright250;
			keyData[11, 1].format.align = Alignment.Right;
			keyData[11, 2].format = Constant.FormatValueBright250;
			keyData[11, 2].format.width = i;
			keyData[11, 3].format = Constant.FormatEmptyValue5;

			keyData[12, 0].format = Constant.FormatWhiteValueKD;
			keyData[12, 1].format = Constant.FormatValueBright250;
			keyData[12, 2].format = Constant.FormatValueBright250;
			keyData[12, 2].format.width = i;
			keyData[12, 3].format = Constant.FormatEmptyValue5;

			keyData[13, 0].value = rm.GetString("RIOKeyData12");
			keyData[13, 1].value = MyKeyData.E200keyData.RatioDriveToStandstillTime.FormatedValue;
			keyData[13, 2].value = MyKeyData.E200keyData.RatioDriveToStandstillTime.FormatedUnit;
			keyData[13, 0].format = Constant.FormatWhiteValueKD;
			keyData[13, 1].format = Constant.FormatValueBright250;
			keyData[13, 1].format.align = Alignment.Right;
			keyData[13, 2].format = Constant.FormatValueBright250;
			keyData[13, 2].format.width = i;
			keyData[13, 3].format = Constant.FormatEmptyValue5;

			keyData[14, 0].value = rm.GetString("RIOKeyData13");
			// Rows 14 to 16 on the left show the fixed text n.a. with an empty unit and take no
			// figure from E200keyData, so their labels appear without computed values.
			keyData[14, 1].value = "n.a.";
			keyData[14, 2].value = "";
			keyData[14, 0].format = Constant.FormatWhiteValueKD;
			keyData[14, 1].format = Constant.FormatValueBright250;
			keyData[14, 1].format.align = Alignment.Right;
			keyData[14, 2].format = Constant.FormatValueBright250;
			keyData[14, 2].format.width = i;
			keyData[14, 3].format = Constant.FormatEmptyValue5;

			keyData[15, 0].value = rm.GetString("RIOKeyData14");
			keyData[15, 1].value = "n.a.";
			keyData[15, 2].value = "";
			keyData[15, 0].format = Constant.FormatWhiteValueKD;
			keyData[15, 1].format = Constant.FormatValueBright250;
			keyData[15, 1].format.align = Alignment.Right;
			keyData[15, 2].format = Constant.FormatValueBright250;
			keyData[15, 2].format.width = i;
			keyData[15, 3].format = Constant.FormatEmptyValue5;

			keyData[16, 0].value = rm.GetString("RIOKeyData15");
			keyData[16, 1].value = "n.a.";
			keyData[16, 2].value = "";
			keyData[16, 0].format = Constant.FormatWhiteValueKD;
			keyData[16, 1].format = Constant.FormatValueBright250;
			keyData[16, 1].format.align = Alignment.Right;
			keyData[16, 2].format = Constant.FormatValueBright250;
			keyData[16, 2].format.width = i;
			keyData[16, 3].format = Constant.FormatEmptyValue5;

			keyData[17, 0].format = Constant.FormatWhiteValueKD;
			keyData[17, 1].format = Constant.FormatValueBright250;
			keyData[17, 1].format.align = Alignment.Right;
			keyData[17, 2].format = Constant.FormatValueBright250;
			keyData[17, 2].format.width = i;
			keyData[17, 3].format = Constant.FormatEmptyValue5;

			keyData[18, 0].value = rm.GetString("RIOKeyData16");
			keyData[18, 1].value = MyKeyData.E200keyData.AverageSpeedWithStops.FormatedValue;
			keyData[18, 2].value = MyKeyData.E200keyData.AverageSpeedWithStops.FormatedUnit;
			keyData[18, 0].format = Constant.FormatWhiteValueKD;
			keyData[18, 1].format = Constant.FormatValueBright250;
			keyData[18, 1].format.align = Alignment.Right;
			keyData[18, 2].format = Constant.FormatValueBright250;
			keyData[18, 2].format.width = i;
			keyData[18, 3].format = Constant.FormatEmptyValue5;

			keyData[19, 0].value = rm.GetString("RIOKeyData17");
			keyData[19, 1].value = MyKeyData.E200keyData.AverageSpeedWithoutStops.FormatedValue;
			keyData[19, 2].value = MyKeyData.E200keyData.AverageSpeedWithoutStops.FormatedUnit;
			keyData[19, 0].format = Constant.FormatWhiteValueKD;
			keyData[19, 1].format = Constant.FormatValueBright250;
			keyData[19, 1].format.align = Alignment.Right;
			keyData[19, 2].format = Constant.FormatValueBright250;
			keyData[19, 2].format.width = i;
			keyData[19, 3].format = Constant.FormatEmptyValue5;

			keyData[20, 0].format = Constant.FormatWhiteValueKD;
			keyData[20, 1].format = Constant.FormatValueBright250;
			keyData[20, 2].format = Constant.FormatValueBright250;
			keyData[20, 2].format.width = i;
			keyData[20, 3].format = Constant.FormatEmptyValue5;

			keyData[21, 0].value = rm.GetString("RIOKeyData18");
			// Row 21 is the last row the array can hold; adding a row to either half needs a
			// larger first dimension in the array size above.
			keyData[21, 1].value = MyKeyData.E200keyData.AverageTemperatureTransOil.FormatedValue;
			keyData[21, 2].value = MyKeyData.E200keyData.AverageTemperatureTransOil.FormatedUnit;
			keyData[21, 0].format = Constant.FormatWhiteValueKD;
			keyData[21, 1].format = Constant.FormatValueBright250;
			keyData[21, 1].format.align = Alignment.Right;
			keyData[21, 2].format = Constant.FormatValueBright250;
			keyData[21, 2].format.width = i;
			keyData[21, 3].format = Constant.FormatEmptyValue5;


			#endregion


			#region KEYDATA_COLUMN2
			// The right half uses the same rows 1 to 21 in columns 5 to 7, with no spacer formats
			// of its own; its first entry shows n.a. instead of a computed figure.
			keyData[1, 5].value = rm.GetString("RIOKeyData19");
			keyData[1, 6].value = "n.a.";
			keyData[1, 7].value = "";
			keyData[1, 5].format = Constant.FormatWhiteValueKD;
			keyData[1, 6].format = Constant.FormatValueBright250;
			keyData[1, 6].format.align = Alignment.Right;
			keyData[1, 7].format = Constant.FormatValueBright250;
			keyData[1, 7].format.width = i;

			// Right-half rows 2, 7, 9, 11, 16 and 20 get formats only, so these cells keep their
			// styling where no figure is shown.
			keyData[2, 5].format = Constant.FormatWhiteValueKD;
			keyData[2, 6].format = Constant.FormatValueBright250;
			keyData[2, 6].format.align = Alignment.Right;
			keyData[2, 7].format = Constant.FormatValueBright250;
			keyData[2, 7].format.width = i;

			keyData[3, 5].value = rm.GetString("RIOKeyData20");
			keyData[3, 6].value = MyKeyData.E200keyData.NumOfGearShifts.FormatedValue;
			keyData[3, 7].value = MyKeyData.E200keyData.NumOfGearShifts.FormatedUnit;
			keyData[3, 5].format = Constant.FormatWhiteValueKD;
			keyData[3, 6].format = Constant.FormatValueBright250;
			keyData[3, 6].format.align = Alignment.Right;
			keyData[3, 7].format = Constant.FormatValueBright250;
			keyData[3, 7].format.width = i;

			keyData[4, 5].value = rm.GetString("RIOKeyData21");
			keyData[4, 6].value = MyKeyData.E200keyData.NumOfGearShifts1_2.FormatedValue;
			keyData[4, 7].value = MyKeyData.E200keyData.NumOfGearShifts1_2.FormatedUnit;
			keyData[4, 5].format = Constant.FormatWhiteValueKD;
			keyData[4, 6].format = Constant.FormatValueBright250;
			keyData[4, 6].format.align = Alignment.Right;
			keyData[4, 7].format = Constant.FormatValueBright250;
			keyData[4, 7].format.width = i;

			keyData[5, 5].value = rm.GetString("RIOKeyData22");
			keyData[5, 6].value = MyKeyData.E200keyData.NumOfGearShifts2_3.FormatedValue;
			keyData[5, 7].value = MyKeyData.E200keyData.NumOfGearShifts2_3.FormatedUnit;
			keyData[5, 5].format = Constant.FormatWhiteValueKD;
			keyData[5, 6].format = Constant.FormatValueBright250;
			keyData[5, 6].format.align = Alignment.Right;
			keyData[5, 7].format = Constant.FormatValueBright250;
			keyData[5, 7].format.width = i;

			keyData[6, 5].value = rm.GetString("RIOKeyData23");
			keyData[6, 6].value = MyKeyData.E200keyData.NumOfGearShifts3_4.FormatedValue;
			keyData[6, 7].value = MyKeyData.E200keyData.NumOfGearShifts3_4.FormatedUnit;
			keyData[6, 5].format = Constant.FormatWhiteValueKD;
			keyData[6, 6].format = Constant.FormatValueBright250;
			keyData[6, 6].format.align = Alignment.Right;
			keyData[6, 7].format = Constant.FormatValueBright250;
			keyData[6, 7].format.width = i;

			keyData[7, 5].format = Constant.FormatWhiteValueKD;
			keyData[7, 6].format = Constant.FormatValueBright250;
			keyData[7, 6].format.align = Alignment.Right;
			keyData[7, 7].format = Constant.FormatValueBright250;
			keyData[7, 7].format.width = i;

			keyData[8, 5].value = rm.GetString("RIOKeyData26");
			keyData[8, 6].value = MyKeyData.E200keyData.NumOfGearShiftsPerHour.FormatedValue;
			keyData[8, 7].value = MyKeyData.E200keyData.NumOfGearShiftsPerHour.FormatedUnit;
			keyData[8, 5].format = Constant.FormatWhiteValueKD;
			keyData[8, 6].format = Constant.FormatValueBright250;
			keyData[8, 6].format.align = Alignment.Right;
			keyData[8, 7].format = Constant.FormatValueBright250;
			keyData[8, 7].format.width = i;

			keyData[9, 5].format = Constant.FormatWhiteValueKD;
			keyData[9, 6].format = Constant.FormatValueBright250;
			keyData[9, 6].format.align = Alignment.Right;
			keyData[9, 7].format = Constant.FormatValueBright250;
			keyData[9, 7].format.width = i;

			keyData[10, 5].value = rm.GetString("RIOKeyData27");
			// Row 10 in the right half is another fixed n.a. entry with an empty unit, not read
			// from the key figures.
			keyData[10, 6].value = "n.a.";
			keyData[10, 7].value = "";
			keyData[10, 5].format = Constant.FormatWhiteValueKD;
			keyData[10, 6].format = Constant.FormatValueBright250;
			keyData[10, 6].format.align = Alignment.Right;
			keyData[10, 7].format = Constant.FormatValueBright250;
			keyData[10, 7].format.width = i;

			keyData[11, 5].format = Constant.FormatWhiteValueKD;
			keyData[11, 6].format = Constant.FormatValueBright250;
			keyData[11, 6].format.align = Alignment.Right;
			keyData[11, 7].format = Constant.FormatValueBright250;
			keyData[11, 7].format.width = i;

			keyData[12, 5].value = rm.GetString("RIOKeyData28");
			// Rows 12 to 15 read PartOfDriveTime1Gear to PartOfDriveTime4Gear in order, one per
			// row.
			keyData[12, 6].value = MyKeyData.E200keyData.PartOfDriveTime1Gear.FormatedValue;
			keyData[12, 7].value = MyKeyData.E200keyData.PartOfDriveTime1Gear.FormatedUnit;
			keyData[12, 5].format = Constant.FormatWhiteValueKD;
			keyData[12, 6].format = Constant.FormatValueBright250;
			keyData[12, 6].format.align = Alignment.Right;
			keyData[12, 7].format = Constant.FormatValueBright250;
			keyData[12, 7].format.width = i;

			keyData[13, 5].value = rm.GetString("RIOKeyData29");
			keyData[13, 6].value = MyKeyData.E200keyData.PartOfDriveTime2Gear.FormatedValue;
			keyData[13, 7].value = MyKeyData.E200keyData.PartOfDriveTime2Gear.FormatedUnit;
			keyData[13, 5].format = Constant.FormatWhiteValueKD;
			keyData[13, 6].format = Constant.FormatValueBright250;
			keyData[13, 6].format.align = Alignment.Right;
			keyData[13, 7].format = Constant.FormatValueBright250;
			keyData[13, 7].format.width = i;

			keyData[14, 5].value = rm.GetString("RIOKeyData30");
			keyData[14, 6].value = MyKeyData.E200keyData.PartOfDriveTime3Gear.FormatedValue;
			keyData[14, 7].value = MyKeyData.E200keyData.PartOfDriveTime3Gear.FormatedUnit;
			keyData[14, 5].format = Constant.FormatWhiteValueKD;
			keyData[14, 6].format = Constant.FormatValueBright250;
			keyData[14, 6].format.align = Alignment.Right;
			keyData[14, 7].format = Constant.FormatValueBright250;
			keyData[14, 7].format.width = i;

			keyData[15, 5].value = rm.GetString("RIOKeyData31");
			keyData[15, 6].value = MyKeyData.E200keyData.PartOfDriveTime4Gear.FormatedValue;
			keyData[15, 7].value = MyKeyData.E200keyData.PartOfDriveTime4Gear.FormatedUnit;
			keyData[15, 5].format = Constant.FormatWhiteValueKD;
			keyData[15, 6].format = Constant.FormatValueBright250;
			keyData[15, 6].format.align = Alignment.Right;
			keyData[15, 7].format = Constant.FormatValueBright250;
			keyData[15, 7].format.width = i;

			keyData[16, 5].format = Constant.FormatWhiteValueKD;
			keyData[16, 6].format = Constant.FormatValueBright250;
			keyData[16, 6].format.align = Alignment.Right;
			keyData[16, 7].format = Constant.FormatValueBright250;
			keyData[16, 7].format.width = i;

			keyData[17, 5].value = rm.GetString("RIOKeyData40");
			keyData[17, 6].value = MyKeyData.E200keyData.HeaderParameterDynamicTireRadius.FormatedValue;
			// The unit is the literal mm rather than the figure's FormatedUnit, so only the value
			// comes from the key figures.
			keyData[17, 7].value = "mm";
			keyData[17, 5].format = Constant.FormatWhiteValueKD;
			keyData[17, 6].format = Constant.FormatValueBright250;
			keyData[17, 6].format.align = Alignment.Right;
			keyData[17, 7].format = Constant.FormatValueBright250;
			keyData[17, 7].format.width = i;

			keyData[18, 5].value = rm.GetString("RIOKeyData41");
			keyData[18, 6].value = MyKeyData.E200keyData.HeaderParameterAxisCorrectionValue.FormatedValue;
			// The unit cell shows the literal text *1000 next to the axis correction value; the
			// value itself is whatever FormatedValue returns, and this method does no scaling.
			keyData[18, 7].value = "*1000";
			keyData[18, 5].format = Constant.FormatWhiteValueKD;
			keyData[18, 6].format = Constant.FormatValueBright250;
			keyData[18, 6].format.align = Alignment.Right;
			keyData[18, 7].format = Constant.FormatValueBright250;
			keyData[18, 7].format.width = i;

			// Rows 19 and 21 on the right get explicit empty strings with full cell formats, so
			// the right half spans all 22 rows like the left without further entries.
			keyData[19, 5].value = "";
			keyData[19, 6].value = "";
			keyData[19, 7].value = "";
			keyData[19, 5].format = Constant.FormatWhiteValueKD;
			keyData[19, 6].format = Constant.FormatValueBright250;
			keyData[19, 6].format.align = Alignment.Right;
			keyData[19, 7].format = Constant.FormatValueBright250;
			keyData[19, 7].format.width = i;

			keyData[20, 5].format = Constant.FormatWhiteValueKD;
			keyData[20, 6].format = Constant.FormatValueBright250;
			keyData[20, 6].format.align = Alignment.Right;
			keyData[20, 7].format = Constant.FormatValueBright250;
			keyData[20, 7].format.width = i;

			keyData[21, 5].value = "";
			keyData[21, 6].value = "";
			keyData[21, 7].value = "";
			keyData[21, 5].format = Constant.FormatWhiteValueKD;
			keyData[21, 6].format = Constant.FormatValueBright250;
			keyData[21, 6].format.align = Alignment.Right;
			keyData[21, 7].format = Constant.FormatValueBright250;
			keyData[21, 7].format.width = i;

			#endregion

			// The Table extension on the array turns the grid into HTML with the arguments as they
			// stand; CreateKeyDataContent uses the resulting string as the page content.
			return keyData.Table(0, 0, 100, true).ToString();
			
		}
		#endregion
	}// Ende ReportPageKeydata
}//Ende Namespace
