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
			// Both the folder and the full page file name are fixed here, so every call to
			// CreatePage writes to the same file and overwrites any earlier output.
			strPathHTMLReport = path;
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
				// The header is built before the content. Failures in header generation or in
				// writing the file reach the catch below and are reported as PageIOError.
				objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.KeyData, dataObject);
				strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();

				// CreateKeyDataContent catches its own exceptions and always leaves a warning
				// message in strHTMLCodeContent. Evaluation errors therefore still produce a
				// written page, and this method returns a valid result for them.
				CreateKeyDataContent(dataObject);
				WriteHTMLPage(strFilenamePage, strHTMLCodeContent, "", JSEndCodeForHeader);

				// Only ResultIsValid is set on success. PageState and Message keep whatever
				// defaults ReportPageResult gives them.
				ReportPageResult result = new ReportPageResult();
				result.ResultIsValid = true;

				return result;
			}
			catch (Exception exc)
			{
				// The exception is logged and turned into an error result instead of being
				// rethrown. The caller decides from ResultIsValid and PageState whether the page
				// exists.
				System.Diagnostics.Debug.WriteLine("Exception = " + exc.Message + "Wo: " + exc.StackTrace);
				objLogger.Log(exc);

				ReportPageResult ErrorCreatePage = new ReportPageResult();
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
				// Both the whole runtime data set and its first data field must be valid. If
				// DataFields is empty, the index throws, and the catch below shows the
				// ErrorStatusEvaluation message instead.
				if (dataObject.RuntimeData.DataIsValid && 
					dataObject.RuntimeData.DataFields[0].DataIsValid)
				{
					KeyFigureManager keyFigureManager = new KeyFigureManager();
					// The key figures are computed for the Smartbox project type. They take the
					// axle and the dynamic tyre radius from the SmartBoxInfoData header, so both
					// must be filled before evaluation.
					DIWAKeyFigues DIWAKeyFigureData = keyFigureManager.GetDIWAKeyFigures(dataObject.RuntimeData,
												VALLAREX.DiagnosticLayer.Defines.ProjectTyp.Smartbox,
												dataObject.SmartBoxInfoData.Axle,
												dataObject.SmartBoxInfoData.DynamicTyreRadius);

					// The runtime data can be valid while the derived key figures are not. That
					// case gets its own message, SORT_Invalid, separate from InvalidRuntimeData.
					if (DIWAKeyFigureData.DataIsValid && DIWAKeyFigureData.E200keyData.DataIsValid)
					{
						// The two line breaks leave space between the table and whatever the page
						// writer appends after the content.
						string htmlTabPRData = CreateKeyDataTab(ref DIWAKeyFigureData);
						strHTMLCodeContent = htmlTabPRData + "<br><br>";
					}
					else
					{
						// Each failure path replaces the content with one warning message and the
						// attention image, so the page never shows a partial table.
						strHTMLCodeContent = rm.GetString("SORT_Invalid").CreateMessage(ResourceReportFilenames.FilenameImageAttention).ToString();
					}
					
				}
				else
				{
					strHTMLCodeContent = rm.GetString("InvalidRuntimeData").CreateMessage(ResourceReportFilenames.FilenameImageAttention).ToString();
				}
			}
			catch (Exception exc)
			{
				System.Diagnostics.Debug.WriteLine("Exception = " + exc.Message + "Wo: " + exc.StackTrace);
				objLogger.Log(exc);

				// Any exception during evaluation or table building ends up here, including a null
				// SmartBoxInfoData or a missing key figure.
				strHTMLCodeContent = rm.GetString("ErrorStatusEvaluation").CreateMessage(ResourceReportFilenames.FilenameImageAttention).ToString();
			}
			
		}

		/// <summary>
		/// Erstellt eine HTML Tabelle mit den Werten.
		/// </summary>
		private string CreateKeyDataTab(ref DIWAKeyFigues MyKeyData)
		{
			// Every unit column (2 and 7) gets this width so the two halves of the table line up.
			// Example: with i = 100, both unit columns are 100 wide.
			int i = 100; // Spaltenbreite 100px
			
			// The grid has 22 rows: one title row plus 21 data rows. It has 8 columns: columns 0
			// to 2 hold name, value and unit for the left half, column 3 is a narrow spacer, and
			// columns 5 to 7 hold name, value and unit for the right half. Adding a row means
			// enlarging the first dimension.
			HtmlTabField[,] sr = new HtmlTabField[22, 8];

			#region TITELZEILE
			// alle Formate
			sr[0, 0].format = Constant.FormatVLegendBright;
			sr[0, 1].format = Constant.FormatVLegendBright;
			sr[0, 2].format = Constant.FormatVLegendBright;
			sr[0, 2].format.width = i;
			// Column 3 separates the two halves in every row.
			sr[0, 3].format = Constant.FormatEmptyValue5;
			sr[0, 4].format = Constant.FormatVLegendBright;
			sr[0, 5].format = Constant.FormatVLegendBright;
			sr[0, 6].format = Constant.FormatVLegendBright;
			sr[0, 7].format = Constant.FormatVLegendBright;
			sr[0, 7].format.width = i;

			// alle Werte
			sr[0, 0].value = rm.GetString("RIO_Indice");
			sr[0, 1].value = rm.GetString("RIO_Value");
			sr[0, 2].value = rm.GetString("RIO_Unit");
			// The right half repeats the left titles, so both halves carry the same three
			// headings.
			sr[0, 5].value = sr[0, 0].value;
			sr[0, 6].value = sr[0, 1].value;
			sr[0, 7].value = sr[0, 2].value;
			#endregion

			#region KEYDATA
			// The display text comes from the resource manager, while value and unit both come
			// from the same key figure object. Keep the two in step when swapping a figure.
			sr[1, 0].value = rm.GetString("RIOKeyData1");
			sr[1, 1].value = MyKeyData.E200keyData.TotalTime.FormatedValue;
			sr[1, 2].value = MyKeyData.E200keyData.TotalTime.FormatedUnit;
			sr[1, 0].format = Constant.FormatWhiteValueKD;
			sr[1, 1].format = Constant.FormatValueBright250;
			// Values are right-aligned so numbers of different lengths line up in the column.
			sr[1, 1].format.align = Alignment.Right;
			sr[1, 2].format = Constant.FormatValueBright250;
			sr[1, 2].format.width = i;
			sr[1, 3].format = Constant.FormatEmptyValue5;

			// Rows that get formats but no values are blank spacer rows between groups of figures.
			sr[2, 0].format = Constant.FormatWhiteValueKD;
			sr[2, 1].format = Constant.FormatValueBright250;
			sr[2, 2].format = Constant.FormatValueBright250;
			sr[2, 2].format.width = i;
			sr[2, 3].format = Constant.FormatEmptyValue5;

			sr[3, 0].value = rm.GetString("RIOKeyData2");
			sr[3, 1].value = MyKeyData.E200keyData.TotalMileage.FormatedValue;
			sr[3, 2].value = MyKeyData.E200keyData.TotalMileage.FormatedUnit;
			sr[3, 0].format = Constant.FormatWhiteValueKD;
			sr[3, 1].format = Constant.FormatValueBright250;
			sr[3, 1].format.align = Alignment.Right;
			sr[3, 2].format = Constant.FormatValueBright250;
			sr[3, 2].format.width = i;
			sr[3, 3].format = Constant.FormatEmptyValue5;

			sr[4, 0].value = rm.GetString("RIOKeyData3");
			sr[4, 1].value = MyKeyData.E200keyData.Mileage1Gear.FormatedValue;
			sr[4, 2].value = MyKeyData.E200keyData.Mileage1Gear.FormatedUnit;
			sr[4, 0].format = Constant.FormatWhiteValueKD;
			sr[4, 1].format = Constant.FormatValueBright250;
			sr[4, 1].format.align = Alignment.Right;
			sr[4, 2].format = Constant.FormatValueBright250;
			sr[4, 2].format.width = i;
			sr[4, 3].format = Constant.FormatEmptyValue5;

			sr[5, 0].value = rm.GetString("RIOKeyData4");
			sr[5, 1].value = MyKeyData.E200keyData.Mileage2Gear.FormatedValue;
			sr[5, 2].value = MyKeyData.E200keyData.Mileage2Gear.FormatedUnit;
			sr[5, 0].format = Constant.FormatWhiteValueKD;
			sr[5, 1].format = Constant.FormatValueBright250;
			sr[5, 1].format.align = Alignment.Right;
			sr[5, 2].format = Constant.FormatValueBright250;
			sr[5, 2].format.width = i;
			sr[5, 3].format = Constant.FormatEmptyValue5;

			sr[6, 0].value = rm.GetString("RIOKeyData5");
			sr[6, 1].value = MyKeyData.E200keyData.Mileage3Gear.FormatedValue;
			sr[6, 2].value = MyKeyData.E200keyData.Mileage3Gear.FormatedUnit;
			sr[6, 0].format = Constant.FormatWhiteValueKD;
			sr[6, 1].format = Constant.FormatValueBright250;
			sr[6, 1].format.align = Alignment.Right;
			sr[6, 2].format = Constant.FormatValueBright250;
			sr[6, 2].format.width = i;
			sr[6, 3].format = Constant.FormatEmptyValue5;

			sr[7, 0].value = rm.GetString("RIOKeyData6");
			sr[7, 1].value = MyKeyData.E200keyData.Mileage4Gear.FormatedValue;
			sr[7, 2].value = MyKeyData.E200keyData.Mileage4Gear.FormatedUnit;
			sr[7, 0].format = Constant.FormatWhiteValueKD;
			sr[7, 1].format = Constant.FormatValueBright250;
			sr[7, 1].format.align = Alignment.Right;
			sr[7, 2].format = Constant.FormatValueBright250;
			sr[7, 2].format.width = i;
			sr[7, 3].format = Constant.FormatEmptyValue5;

			sr[8, 0].format = Constant.FormatWhiteValueKD;
			sr[8, 1].format = Constant.FormatValueBright250;
			sr[8, 2].format = Constant.FormatValueBright250;
			sr[8, 2].format.width = i;
			sr[8, 3].format = Constant.FormatEmptyValue5;

			sr[9, 0].value = rm.GetString("RIOKeyData39");
			sr[9, 1].value = MyKeyData.E200keyData.NumOfStopsPerKm.FormatedValue;
			sr[9, 2].value = MyKeyData.E200keyData.NumOfStopsPerKm.FormatedUnit;
			sr[9, 0].format = Constant.FormatWhiteValueKD;
			sr[9, 1].format = Constant.FormatValueBright250;
			sr[9, 1].format.align = Alignment.Right;
			sr[9, 2].format = Constant.FormatValueBright250;
			sr[9, 2].format.width = i;
			sr[9, 3].format = Constant.FormatEmptyValue5;

			sr[10, 0].value = rm.GetString("RIOKeyData43");
			sr[10, 1].value = MyKeyData.E200keyData.NumOfBrakingsPerKm.FormatedValue;
			sr[10, 2].value = MyKeyData.E200keyData.NumOfBrakingsPerKm.FormatedUnit;
			sr[10, 0].format = Constant.FormatWhiteValueKD;
			sr[10, 1].format = Constant.FormatValueBright250;
			sr[10, 1].format.align = Alignment.Right;
			sr[10, 2].format = Constant.FormatValueBright250;
			sr[10, 2].format.width = i;
			sr[10, 3].format = Constant.FormatEmptyValue5;

			sr[11, 0].value = rm.GetString("RIOKeyData11");
			sr[11, 1].value = MyKeyData.E200keyData.NumOfShiftingsPerKm.FormatedValue;
			sr[11, 2].value = MyKeyData.E200keyData.NumOfShiftingsPerKm.FormatedUnit;
			sr[11, 0].format = Constant.FormatWhiteValueKD;
			sr[11, 1].format = Constant.FormatValueBright250;
			sr[11, 1].format.align = Alignment.Right;
			sr[11, 2].format = Constant.FormatValueBright250;
			sr[11, 2].format.width = i;
			sr[11, 3].format = Constant.FormatEmptyValue5;

			sr[12, 0].format = Constant.FormatWhiteValueKD;
			sr[12, 1].format = Constant.FormatValueBright250;
			sr[12, 2].format = Constant.FormatValueBright250;
			sr[12, 2].format.width = i;
			sr[12, 3].format = Constant.FormatEmptyValue5;

			sr[13, 0].value = rm.GetString("RIOKeyData12");
			sr[13, 1].value = MyKeyData.E200keyData.RatioDriveToStandstillTime.FormatedValue;
			sr[13, 2].value = MyKeyData.E200keyData.RatioDriveToStandstillTime.FormatedUnit;
			sr[13, 0].format = Constant.FormatWhiteValueKD;
			sr[13, 1].format = Constant.FormatValueBright250;
			sr[13, 1].format.align = Alignment.Right;
			sr[13, 2].format = Constant.FormatValueBright250;
			sr[13, 2].format.width = i;
			sr[13, 3].format = Constant.FormatEmptyValue5;

			sr[14, 0].value = rm.GetString("RIOKeyData13");
			// A fixed "n.a." with an empty unit marks figures this unit type does not deliver. The
			// row stays so the layout matches the other key data pages.
			sr[14, 1].value = "n.a.";
			sr[14, 2].value = "";
			sr[14, 0].format = Constant.FormatWhiteValueKD;
			sr[14, 1].format = Constant.FormatValueBright250;
			sr[14, 1].format.align = Alignment.Right;
			sr[14, 2].format = Constant.FormatValueBright250;
			sr[14, 2].format.width = i;
			sr[14, 3].format = Constant.FormatEmptyValue5;

			sr[15, 0].value = rm.GetString("RIOKeyData14");
			sr[15, 1].value = "n.a.";
			sr[15, 2].value = "";
			sr[15, 0].format = Constant.FormatWhiteValueKD;
			sr[15, 1].format = Constant.FormatValueBright250;
			sr[15, 1].format.align = Alignment.Right;
			sr[15, 2].format = Constant.FormatValueBright250;
			sr[15, 2].format.width = i;
			sr[15, 3].format = Constant.FormatEmptyValue5;

			sr[16, 0].value = rm.GetString("RIOKeyData15");
			sr[16, 1].value = "n.a.";
			sr[16, 2].value = "";
			sr[16, 0].format = Constant.FormatWhiteValueKD;
			sr[16, 1].format = Constant.FormatValueBright250;
			sr[16, 1].format.align = Alignment.Right;
			sr[16, 2].format = Constant.FormatValueBright250;
			sr[16, 2].format.width = i;
			sr[16, 3].format = Constant.FormatEmptyValue5;

			// Unlike the other spacer rows in the left half, this one also right-aligns its value
			// cell. It has no visible effect because the cell is empty.
			sr[17, 0].format = Constant.FormatWhiteValueKD;
			sr[17, 1].format = Constant.FormatValueBright250;
			sr[17, 1].format.align = Alignment.Right;
			sr[17, 2].format = Constant.FormatValueBright250;
			sr[17, 2].format.width = i;
			sr[17, 3].format = Constant.FormatEmptyValue5;

			sr[18, 0].value = rm.GetString("RIOKeyData16");
			sr[18, 1].value = MyKeyData.E200keyData.AverageSpeedWithStops.FormatedValue;
			sr[18, 2].value = MyKeyData.E200keyData.AverageSpeedWithStops.FormatedUnit;
			sr[18, 0].format = Constant.FormatWhiteValueKD;
			sr[18, 1].format = Constant.FormatValueBright250;
			sr[18, 1].format.align = Alignment.Right;
			sr[18, 2].format = Constant.FormatValueBright250;
			sr[18, 2].format.width = i;
			sr[18, 3].format = Constant.FormatEmptyValue5;

			sr[19, 0].value = rm.GetString("RIOKeyData17");
			sr[19, 1].value = MyKeyData.E200keyData.AverageSpeedWithoutStops.FormatedValue;
			sr[19, 2].value = MyKeyData.E200keyData.AverageSpeedWithoutStops.FormatedUnit;
			sr[19, 0].format = Constant.FormatWhiteValueKD;
			sr[19, 1].format = Constant.FormatValueBright250;
			sr[19, 1].format.align = Alignment.Right;
			sr[19, 2].format = Constant.FormatValueBright250;
			sr[19, 2].format.width = i;
			sr[19, 3].format = Constant.FormatEmptyValue5;

			sr[20, 0].format = Constant.FormatWhiteValueKD;
			sr[20, 1].format = Constant.FormatValueBright250;
			sr[20, 2].format = Constant.FormatValueBright250;
			sr[20, 2].format.width = i;
			sr[20, 3].format = Constant.FormatEmptyValue5;

			sr[21, 0].value = rm.GetString("RIOKeyData18");
			sr[21, 1].value = MyKeyData.E200keyData.AverageTemperatureTransOil.FormatedValue;
			sr[21, 2].value = MyKeyData.E200keyData.AverageTemperatureTransOil.FormatedUnit;
			sr[21, 0].format = Constant.FormatWhiteValueKD;
			sr[21, 1].format = Constant.FormatValueBright250;
			sr[21, 1].format.align = Alignment.Right;
			sr[21, 2].format = Constant.FormatValueBright250;
			sr[21, 2].format.width = i;
			sr[21, 3].format = Constant.FormatEmptyValue5;


			#endregion


			#region KEYDATA_COLUMN2
			// The right half uses the same row indices as the left, so each row index produces one
			// table line with two figures side by side.
			sr[1, 5].value = rm.GetString("RIOKeyData19");
			sr[1, 6].value = "n.a.";
			sr[1, 7].value = "";
			sr[1, 5].format = Constant.FormatWhiteValueKD;
			sr[1, 6].format = Constant.FormatValueBright250;
			sr[1, 6].format.align = Alignment.Right;
			sr[1, 7].format = Constant.FormatValueBright250;
			sr[1, 7].format.width = i;

			// Right-half spacer rows also set right alignment. Empty cells are unaffected by it.
			sr[2, 5].format = Constant.FormatWhiteValueKD;
			sr[2, 6].format = Constant.FormatValueBright250;
			sr[2, 6].format.align = Alignment.Right;
			sr[2, 7].format = Constant.FormatValueBright250;
			sr[2, 7].format.width = i;

			sr[3, 5].value = rm.GetString("RIOKeyData20");
			sr[3, 6].value = MyKeyData.E200keyData.NumOfGearShifts.FormatedValue;
			sr[3, 7].value = MyKeyData.E200keyData.NumOfGearShifts.FormatedUnit;
			sr[3, 5].format = Constant.FormatWhiteValueKD;
			sr[3, 6].format = Constant.FormatValueBright250;
			sr[3, 6].format.align = Alignment.Right;
			sr[3, 7].format = Constant.FormatValueBright250;
			sr[3, 7].format.width = i;

			sr[4, 5].value = rm.GetString("RIOKeyData21");
			sr[4, 6].value = MyKeyData.E200keyData.NumOfGearShifts1_2.FormatedValue;
			sr[4, 7].value = MyKeyData.E200keyData.NumOfGearShifts1_2.FormatedUnit;
			sr[4, 5].format = Constant.FormatWhiteValueKD;
			sr[4, 6].format = Constant.FormatValueBright250;
			sr[4, 6].format.align = Alignment.Right;
			sr[4, 7].format = Constant.FormatValueBright250;
			sr[4, 7].format.width = i;

			sr[5, 5].value = rm.GetString("RIOKeyData22");
			sr[5, 6].value = MyKeyData.E200keyData.NumOfGearShifts2_3.FormatedValue;
			sr[5, 7].value = MyKeyData.E200keyData.NumOfGearShifts2_3.FormatedUnit;
			sr[5, 5].format = Constant.FormatWhiteValueKD;
			sr[5, 6].format = Constant.FormatValueBright250;
			sr[5, 6].format.align = Alignment.Right;
			sr[5, 7].format = Constant.FormatValueBright250;
			sr[5, 7].format.width = i;

			sr[6, 5].value = rm.GetString("RIOKeyData23");
			sr[6, 6].value = MyKeyData.E200keyData.NumOfGearShifts3_4.FormatedValue;
			sr[6, 7].value = MyKeyData.E200keyData.NumOfGearShifts3_4.FormatedUnit;
			sr[6, 5].format = Constant.FormatWhiteValueKD;
			sr[6, 6].format = Constant.FormatValueBright250;
			sr[6, 6].format.align = Alignment.Right;
			sr[6, 7].format = Constant.FormatValueBright250;
			sr[6, 7].format.width = i;

			sr[7, 5].format = Constant.FormatWhiteValueKD;
			sr[7, 6].format = Constant.FormatValueBright250;
			sr[7, 6].format.align = Alignment.Right;
			sr[7, 7].format = Constant.FormatValueBright250;
			sr[7, 7].format.width = i;

			sr[8, 5].value = rm.GetString("RIOKeyData26");
			sr[8, 6].value = MyKeyData.E200keyData.NumOfGearShiftsPerHour.FormatedValue;
			sr[8, 7].value = MyKeyData.E200keyData.NumOfGearShiftsPerHour.FormatedUnit;
			sr[8, 5].format = Constant.FormatWhiteValueKD;
			sr[8, 6].format = Constant.FormatValueBright250;
			sr[8, 6].format.align = Alignment.Right;
			sr[8, 7].format = Constant.FormatValueBright250;
			sr[8, 7].format.width = i;

			sr[9, 5].format = Constant.FormatWhiteValueKD;
			sr[9, 6].format = Constant.FormatValueBright250;
			sr[9, 6].format.align = Alignment.Right;
			sr[9, 7].format = Constant.FormatValueBright250;
			sr[9, 7].format.width = i;

			sr[10, 5].value = rm.GetString("RIOKeyData27");
			sr[10, 6].value = "n.a.";
			sr[10, 7].value = "";
			sr[10, 5].format = Constant.FormatWhiteValueKD;
			sr[10, 6].format = Constant.FormatValueBright250;
			sr[10, 6].format.align = Alignment.Right;
			sr[10, 7].format = Constant.FormatValueBright250;
			sr[10, 7].format.width = i;

			sr[11, 5].format = Constant.FormatWhiteValueKD;
			sr[11, 6].format = Constant.FormatValueBright250;
			sr[11, 6].format.align = Alignment.Right;
			sr[11, 7].format = Constant.FormatValueBright250;
			sr[11, 7].format.width = i;

			sr[12, 5].value = rm.GetString("RIOKeyData28");
			sr[12, 6].value = MyKeyData.E200keyData.PartOfDriveTime1Gear.FormatedValue;
			sr[12, 7].value = MyKeyData.E200keyData.PartOfDriveTime1Gear.FormatedUnit;
			sr[12, 5].format = Constant.FormatWhiteValueKD;
			sr[12, 6].format = Constant.FormatValueBright250;
			sr[12, 6].format.align = Alignment.Right;
			sr[12, 7].format = Constant.FormatValueBright250;
			sr[12, 7].format.width = i;

			sr[13, 5].value = rm.GetString("RIOKeyData29");
			sr[13, 6].value = MyKeyData.E200keyData.PartOfDriveTime2Gear.FormatedValue;
			sr[13, 7].value = MyKeyData.E200keyData.PartOfDriveTime2Gear.FormatedUnit;
			sr[13, 5].format = Constant.FormatWhiteValueKD;
			sr[13, 6].format = Constant.FormatValueBright250;
			sr[13, 6].format.align = Alignment.Right;
			sr[13, 7].format = Constant.FormatValueBright250;
			sr[13, 7].format.width = i;

			sr[14, 5].value = rm.GetString("RIOKeyData30");
			sr[14, 6].value = MyKeyData.E200keyData.PartOfDriveTime3Gear.FormatedValue;
			sr[14, 7].value = MyKeyData.E200keyData.PartOfDriveTime3Gear.FormatedUnit;
			sr[14, 5].format = Constant.FormatWhiteValueKD;
			sr[14, 6].format = Constant.FormatValueBright250;
			sr[14, 6].format.align = Alignment.Right;
			sr[14, 7].format = Constant.FormatValueBright250;
			sr[14, 7].format.width = i;

			sr[15, 5].value = rm.GetString("RIOKeyData31");
			sr[15, 6].value = MyKeyData.E200keyData.PartOfDriveTime4Gear.FormatedValue;
			sr[15, 7].value = MyKeyData.E200keyData.PartOfDriveTime4Gear.FormatedUnit;
			sr[15, 5].format = Constant.FormatWhiteValueKD;
			sr[15, 6].format = Constant.FormatValueBright250;
			sr[15, 6].format.align = Alignment.Right;
			sr[15, 7].format = Constant.FormatValueBright250;
			sr[15, 7].format.width = i;

			sr[16, 5].format = Constant.FormatWhiteValueKD;
			sr[16, 6].format = Constant.FormatValueBright250;
			sr[16, 6].format.align = Alignment.Right;
			sr[16, 7].format = Constant.FormatValueBright250;
			sr[16, 7].format.width = i;

			sr[17, 5].value = rm.GetString("RIOKeyData40");
			// The unit is written as a literal here instead of taken from FormatedUnit. If the key
			// figure's scaling changes, this text must be changed by hand.
			sr[17, 6].value = MyKeyData.E200keyData.HeaderParameterDynamicTireRadius.FormatedValue;
			sr[17, 7].value = "mm";
			sr[17, 5].format = Constant.FormatWhiteValueKD;
			sr[17, 6].format = Constant.FormatValueBright250;
			sr[17, 6].format.align = Alignment.Right;
			sr[17, 7].format = Constant.FormatValueBright250;
			sr[17, 7].format.width = i;

			sr[18, 5].value = rm.GetString("RIOKeyData41");
			sr[18, 6].value = MyKeyData.E200keyData.HeaderParameterAxisCorrectionValue.FormatedValue;
			// The unit text states that the shown correction value is scaled by a factor of 1000.
			sr[18, 7].value = "*1000";
			sr[18, 5].format = Constant.FormatWhiteValueKD;
			sr[18, 6].format = Constant.FormatValueBright250;
			sr[18, 6].format.align = Alignment.Right;
			sr[18, 7].format = Constant.FormatValueBright250;
			sr[18, 7].format.width = i;

			// Rows 19 and 21 on the right are set to empty strings so the right half has as many
			// rows as the left, which runs to row 21.
			sr[19, 5].value = "";
			sr[19, 6].value = "";
			sr[19, 7].value = "";
			sr[19, 5].format = Constant.FormatWhiteValueKD;
			sr[19, 6].format = Constant.FormatValueBright250;
			sr[19, 6].format.align = Alignment.Right;
			sr[19, 7].format = Constant.FormatValueBright250;
			sr[19, 7].format.width = i;

			sr[20, 5].format = Constant.FormatWhiteValueKD;
			sr[20, 6].format = Constant.FormatValueBright250;
			sr[20, 6].format.align = Alignment.Right;
			sr[20, 7].format = Constant.FormatValueBright250;
			sr[20, 7].format.width = i;

			sr[21, 5].value = "";
			sr[21, 6].value = "";
			sr[21, 7].value = "";
			sr[21, 5].format = Constant.FormatWhiteValueKD;
			sr[21, 6].format = Constant.FormatValueBright250;
			sr[21, 6].format.align = Alignment.Right;
			sr[21, 7].format = Constant.FormatValueBright250;
			sr[21, 7].format.width = i;

			#endregion

			// The arguments to Table are passed through unchanged. Only the grid contents above
			// decide what this page shows.
			return sr.Table(0, 0, 100, true).ToString();
			
		}
		#endregion
	}// Ende ReportPageKeydata
}//Ende Namespace
