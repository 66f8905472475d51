/*
 * Builds the configuration page of the HTML report: a colour legend followed by two pin-assignment
 * tables, one per connector side of the control unit. The constructor fills both 20-by-13 tables
 * with fixed pin numbers and port labels. CreatePage then builds the header and calls
 * CreateConfigurationContent. That method lets UpdatePinTabs overwrite the cells of measured ports
 * and renders legend and tables into strHTMLCodeContent, which CreatePage then writes to the page
 * file. The tables are instance fields built only in the constructor, so cells changed by one
 * CreatePage call are not restored before a later call on the same instance. Failures while
 * building the page become an error message in the content or an invalid ReportPageResult instead
 * of an exception to the caller.
 */
using System;
using System.Linq;
using System.Text;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA3_E2
{
	/// <summary>
	/// Keeps the two pin tables as state between construction and page creation; strPathHTMLReport,
	/// strFilenamePage, strHTMLCodeContent, rm and objLogger are not declared here and come from
	/// ReportPage.
	/// </summary>
	public class ReportPageConfiguration : ReportPage
	{
		/// <summary>
		/// Array für die Darstellung der Belegung
		/// </summary>
		HtmlTabField[,] ECUVehicleSideTab;
		/// <summary>
		/// Transmission-side counterpart of ECUVehicleSideTab with the same layout: row 0 holds the
		/// headings, rows 1 to 19 the pins, columns 0, 5 and 10 the pin numbers and columns 2, 7
		/// and 12 the labels beside them.
		/// </summary>
		HtmlTabField[,] ECUTransmissionSideTab;

		//**************************************************************************
		// Method:      ReportPageConfiguration
		// Description: Der Report für die Konfigration wird erstellt.
		// Parameters:	path  -'Pfad der Seite'
		//**************************************************************************
		public ReportPageConfiguration(string path)
		{
			// A null path leaves strPathHTMLReport and strFilenamePage as the base class set them;
			// only a given path produces this page's file name.
			if (path != null)
			{
				strPathHTMLReport = path;
				// Path.Combine inserts the separator, so a path of C:\Report gives C:\Report\
				// followed by the name held in ResourceReportFilenames.FilenamePageConfiguration.
				strFilenamePage = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageConfiguration);
			}

			// Both templates are built here, once per instance and regardless of path, so they
			// exist before CreatePage lets UpdatePinTabs write into them.
			CreateECUBasicTabVehicleSide();
			CreateECUBasicTabTransmissionSide();
		}


		//**************************************************************************
		// Method:		 CreatePage
		// Description: Erzeugt die Seite für die Konfiguration
		// Parameters:  dataObject  -'Enthält Messwerte, Fehler und Fehlerobjekte'
		//**************************************************************************
		public ReportPageResult CreatePage(KWP_DIWA3_E200_ECUFile dataObject)
		{
			// The steps run in a fixed order: header, content, then file write, so the file is
			// written only after the content string is complete. Exceptions raised while building
			// the content never reach this catch, because CreateConfigurationContent handles its
			// own; what lands here comes from the header generator, its HTML or the write.
			try
			{
				// The header generator is given the same dataObject that the content is built
				// from.
				objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.PageConfiguration, dataObject);
				strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
				CreateConfigurationContent(ref dataObject);
				// strHTMLCodeContent is the inherited field that CreateConfigurationContent has
				// just filled; writing before that call would write whatever the field held
				// earlier.
				WriteHTMLPage(strFilenamePage, strHTMLCodeContent, string.Empty, JSEndCodeForHeader);

				// On success only ResultIsValid is set; PageState and Message keep whatever
				// ReportPageResult starts with.
				ReportPageResult configurationPageReportPageResult = new ReportPageResult();
				configurationPageReportPageResult.ResultIsValid = true;
				return configurationPageReportPageResult;
			}
			catch (Exception ex)
			{
				// The exception goes both to the debug output and to the logger before the failure
				// result is built.
				System.Diagnostics.Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
				objLogger.Log(ex);
				ReportPageResult configurationPageReportPageResult = new ReportPageResult();
				// Every failure caught here is reported as PageIOError, whether it arose in the
				// header or in the file write; ResultIsValid false lets the caller tell this
				// result apart from a successful one.
				configurationPageReportPageResult.PageState = VALLAREX.ReportingFramework.Pages.ReportPageState.PageIOError;
				configurationPageReportPageResult.Message = ex.Message.ToString();
				configurationPageReportPageResult.ResultIsValid = false;
				return configurationPageReportPageResult;
			}
		}

		//**************************************************************************
		// Method:      CreateConfigurationContent
		// Description: Es wird der Rahmen der Report erstellt und die Messwerte dargestellt
		// Parameters:	dataObject  -'Objekt für alle Rohdaten, Messwerte, Fehler'
		//**************************************************************************
		private void CreateConfigurationContent(ref KWP_DIWA3_E200_ECUFile dataObject)
		{
			// Builds strHTMLCodeContent from scratch: the legend assignment replaces whatever the
			// field held, and the tables are appended after it. Because && stops early, DigitalIO
			// is read only when dataObject.DataIsValid is true; a null DigitalIO or
			// MeasurementWindow at that point throws and ends in the catch below. The ref on
			// dataObject is not used to swap the object here.
			try
			{
				// ECU IO-Legende
				strHTMLCodeContent = GetHTMLCodeIOLegendeE200();

				// ECU IO-Tabelle
				if (dataObject.DataIsValid == true && dataObject.DigitalIO.DataIsValid == true)
				{

					// Each display name is paired with one fixed signal, and UpdatePinTabs places
					// the name in the cell of the port that signal reports. The calls run in this
					// order, so if two signals report the same PortName the later one wins: ABS
					// and SICCA both on EL01 would leave SICCA in cell [12, 2].
					UpdatePinTabs("ABS", dataObject.DigitalIO.MeasurementWindow.ABS);
					UpdatePinTabs("ANS", dataObject.DigitalIO.MeasurementWindow.ANS);
					UpdatePinTabs("ASR", dataObject.DigitalIO.MeasurementWindow.ASR);
					UpdatePinTabs("BS", dataObject.DigitalIO.MeasurementWindow.BS);
					UpdatePinTabs("BS2", dataObject.DigitalIO.MeasurementWindow.BS2);
					// The shown text contains a space where the property name has an underscore;
					// the text is what lands in the table.
					UpdatePinTabs("FB AUS", dataObject.DigitalIO.MeasurementWindow.FB_AUS);
					UpdatePinTabs("FB3", dataObject.DigitalIO.MeasurementWindow.FB3);
					UpdatePinTabs("HSB", dataObject.DigitalIO.MeasurementWindow.HSB);
					UpdatePinTabs("KD", dataObject.DigitalIO.MeasurementWindow.KD);
					UpdatePinTabs("OELS", dataObject.DigitalIO.MeasurementWindow.OELS);
					UpdatePinTabs("PU", dataObject.DigitalIO.MeasurementWindow.PU);
					UpdatePinTabs("RS", dataObject.DigitalIO.MeasurementWindow.RS);
					UpdatePinTabs("SHSB", dataObject.DigitalIO.MeasurementWindow.SHSB);
					// SICCA is the last call, so it overrides any earlier signal on the same port.
					UpdatePinTabs("SICCA", dataObject.DigitalIO.MeasurementWindow.SICCA);

					// Fahrzeugreport
					strHTMLCodeContent += GetHTMLCodeVehicleSideTab();
					// Getriebeseite
					strHTMLCodeContent += GetHTMLCodeTransmissionSideTab();
				}
				else
				{
					// Fahrzeugreport
					strHTMLCodeContent += GetHTMLCodeVehicleSideTab();
					// Getriebeseite
					strHTMLCodeContent += GetHTMLCodeTransmissionSideTab();

					// Without valid data the tables are still rendered, holding their template
					// labels unless an earlier call on this instance changed them. The IO_NA
					// message is put in front of everything, so it appears above the legend.
					strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("IO_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.None).ToString() + strHTMLCodeContent;
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine("Exception = " + ex.Message + "Wo: " + ex.StackTrace);
				objLogger.Log(ex);
				// On any failure the whole content, legend included, is replaced by the IO_Error
				// message alone, so partly built HTML is dropped and not written.
				strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("IO_Error"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.None).ToString(); ;
			}
		}

		//**************************************************************************
		// Method:		GetHTMLCodeIOLegendeE200
		// Description:	Legendentabelle für die Zuordnung der Farbe
		// Parameters:	Keine
		// Returns:		string
		//**************************************************************************
		private string GetHTMLCodeIOLegendeE200()
		{
			// Builds a three-row legend for low input, high input and inverted marks, each row a
			// sample cell followed by a localized text from rm. The third row uses the same icon
			// markup as GetInvertedCell, so the legend matches the icon placed in inverted pin
			// cells.
			StringBuilder strIOlegend = new StringBuilder("");
			// The icon path is relative, so the browser resolves it against the folder of the
			// written page: a page in report\pages loads report\images\InvertedIcon.gif.
			string picInverted = "<img width=" + "\"" + "9" + "\"" +
								 " height=" + "\"" + "9" + "\"" +
								 " src=" + "\"" + "../images/InvertedIcon.gif" + "\"" + " >";

			// The three line breaks separate the legend from anything in front of it; in the
			// no-data case that is the IO_NA message.
			strIOlegend.Append(HTMLWriter.TagBR());
			strIOlegend.Append(HTMLWriter.TagBR());
			strIOlegend.Append(HTMLWriter.TagBR());
			// 620 is the same value passed to HTMLWriter.Table for both pin tables.
			strIOlegend.Append(HTMLWriter.TagTable(620, 0, 0, 0));
			strIOlegend.Append(HTMLWriter.TagColgroup(16, 1));

				strIOlegend.Append(HTMLWriter.TagTableTR());
					// This cell gets no content; only the LegendEntryLow style is applied to it,
					// and the next cell carries the text.
					strIOlegend.Append(HTMLWriter.TagTableTD(Alignment.None, Valignment.None, HtmlStyle.LegendEntryLow));
					strIOlegend.Append(HTMLWriter.TagTableTDEnd());
					strIOlegend.Append(HTMLWriter.TagTableTD(Alignment.None, Valignment.None, HtmlStyle.FlexDataLegend));
					strIOlegend.Append(HTMLWriter.Text(rm.GetString("IO_LowInput")));
					strIOlegend.Append(HTMLWriter.TagTableTDEnd());
				strIOlegend.Append(HTMLWriter.TagTableTREnd());

				strIOlegend.Append(HTMLWriter.TagTableTR());
					// Same row shape as the low row, differing only in the LegendEntryHigh style
					// and the IO_HighInput text.
					strIOlegend.Append(HTMLWriter.TagTableTD(Alignment.None, Valignment.None, HtmlStyle.LegendEntryHigh));
					strIOlegend.Append(HTMLWriter.TagTableTDEnd());
					strIOlegend.Append(HTMLWriter.TagTableTD(Alignment.None, Valignment.None, HtmlStyle.FlexDataLegend));
					strIOlegend.Append(HTMLWriter.Text(rm.GetString("IO_HighInput")));
					strIOlegend.Append(HTMLWriter.TagTableTDEnd());
				strIOlegend.Append(HTMLWriter.TagTableTREnd());

				strIOlegend.Append(HTMLWriter.TagTableTR());
					// Only the icon row passes Valignment.Top and the IconCenter style; the other
					// sample cells use Valignment.None.
					strIOlegend.Append(HTMLWriter.TagTableTD(Alignment.None, Valignment.Top, HtmlStyle.IconCenter));
					strIOlegend.Append(picInverted);
					strIOlegend.Append(HTMLWriter.TagTableTDEnd());
					strIOlegend.Append(HTMLWriter.TagTableTD(Alignment.None, Valignment.None, HtmlStyle.FlexDataLegend));
					strIOlegend.Append(HTMLWriter.Text(rm.GetString("IO_Inverted")));
					strIOlegend.Append(HTMLWriter.TagTableTDEnd());
				strIOlegend.Append(HTMLWriter.TagTableTREnd());

			strIOlegend.Append(HTMLWriter.TagTableEnd());
			return strIOlegend.ToString();
		}

		//**************************************************************************
		// Method:		GetHTMLCodeVehicleSideTab
		// Description:	Fahrzeugseite.
		// Parameters:	Keine
		// Returns:		string
		//**************************************************************************
		private string GetHTMLCodeVehicleSideTab()
		{
			// Renders the vehicle side: a line-break gap, a heading paragraph, the connector
			// picture and ECUVehicleSideTab in whatever state UpdatePinTabs left it. The field is
			// read at call time, so this must run after the UpdatePinTabs calls for the measured
			// ports to appear.
			StringBuilder HTMLStringContent = new StringBuilder("");
			HTMLStringContent.Append(HTMLWriter.TagBR());
			HTMLStringContent.Append(HTMLWriter.TagBR());
			HTMLStringContent.Append(HTMLWriter.TagP(HtmlStyle.None));
			HTMLStringContent.Append(HTMLWriter.Text(rm.GetString("IO_E200Veh")));
			HTMLStringContent.Append(HTMLWriter.TagPEnd());

			string pathImg = System.IO.Path.Combine(strPathHTMLImages, "E200Plugs.png");
			HTMLStringContent.Append(HTMLWriter.TagImg("file:///" + pathImg));
			// The arguments after the array are the same as for the transmission table, so both
			// sides are rendered with identical settings.
			HTMLStringContent.Append(HTMLWriter.Table(ECUVehicleSideTab, 0, 0, 620, false, 40, 1, 145, 4).ToString());
			return HTMLStringContent.ToString();
		}

		//**************************************************************************
		// Method:		GetHTMLCodeTransmissionSideTab
		// Description:	Getriebeseite.
		// Parameters:	Keine
		// Returns:		string
		//**************************************************************************
		private string GetHTMLCodeTransmissionSideTab()
		{
			// Mirrors GetHTMLCodeVehicleSideTab with the IO_E200Tra heading and
			// ECUTransmissionSideTab; both sides show the same E200Plugs.png picture.
			StringBuilder HTMLStringContent = new StringBuilder("");
			HTMLStringContent.Append(HTMLWriter.TagBR());
			HTMLStringContent.Append(HTMLWriter.TagBR());

			HTMLStringContent.Append(HTMLWriter.TagP(HtmlStyle.None));
			HTMLStringContent.Append(HTMLWriter.Text(rm.GetString("IO_E200Tra")));
			HTMLStringContent.Append(HTMLWriter.TagPEnd());

			string pathImg = System.IO.Path.Combine(strPathHTMLImages, "E200Plugs.png");
			// The same absolute file URI rule applies here as on the vehicle side.
			HTMLStringContent.Append(HTMLWriter.TagImg("file:///" + pathImg));
			HTMLStringContent.Append(HTMLWriter.Table(ECUTransmissionSideTab, 0, 0, 620, false, 40, 1, 145, 4).ToString());
			return HTMLStringContent.ToString();
		}

		//**************************************************************************
		// Method:		UpdatePinTabs
		// Description:	Aktualisiert das Array wenn ein Pinname erkannt wird
		// Parameters:	DisplayName, flexSignal
		// Returns:		Nothing
		//**************************************************************************
		private void UpdatePinTabs(string DisplayName, FlexSignal flexSignal)
		{
			// Marks one measured signal in the pin tables. A signal in the inValid state returns
			// before anything changes, so its cell keeps the template label and format. Otherwise
			// the format comes from HiSideActive and the cell from an exact, case-sensitive match
			// on PortName; a port name without a case below changes nothing. A null flexSignal or
			// Port throws, which CreateConfigurationContent turns into the IO_Error message.
			if (flexSignal.SignalState == SignalStates.inValid)
				return;

			// Yellow is the default and red replaces it only for a high-side active port, so these
			// two are the only formats this method writes.
			HtmlTabFieldFormat htmlTabFieldFormat = Constant.FormatValueYellow; // Low Sigal

			if (flexSignal.Port.HiSideActive == true)
			{
				htmlTabFieldFormat = Constant.FormatValueRed; // Hi Sigal & Positiv
			}
			// Each case writes to the cell whose template label is the port name itself. In column
			// 2 the row equals the pin number, in column 7 the pin is the row plus 19 and in
			// column 12 the row plus 37: EL02 at [12, 7] is pin 31 and EL06 at [5, 12] is pin 42.
			// Moving a label in a template needs the matching case moved too.
			switch (flexSignal.Port.PortName)
			{
				// Worked case: ABS on EL01 with HiSideActive true and Inverted false leaves value
				// ABS and FormatValueRed at [12, 2], the row of pin 12.
				case "EL01":
					ECUVehicleSideTab[12, 2].value = DisplayName;
					ECUVehicleSideTab[12, 2].format = htmlTabFieldFormat;
					// An inverted port gets GetInvertedCell's markup instead of the plain name,
					// while the colour format set above stays, so the cell is both coloured and
					// marked.
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[12, 2].value = GetInvertedCell(DisplayName);
					break;
				case "EL02":
					ECUVehicleSideTab[12, 7].value = DisplayName;
					ECUVehicleSideTab[12, 7].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[12, 7].value = GetInvertedCell(DisplayName);
					break;
				case "EL03":
					ECUVehicleSideTab[15, 7].value = DisplayName;
					ECUVehicleSideTab[15, 7].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[15, 7].value = GetInvertedCell(DisplayName);
					break;
				case "EL04":
					ECUVehicleSideTab[16, 7].value = DisplayName;
					ECUVehicleSideTab[16, 7].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[16, 7].value = GetInvertedCell(DisplayName);
					break;
				case "EL05":
					ECUVehicleSideTab[11, 12].value = DisplayName;
					ECUVehicleSideTab[11, 12].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[11, 12].value = GetInvertedCell(DisplayName);
					break;
				case "EL06":
					ECUVehicleSideTab[5, 12].value = DisplayName;
					ECUVehicleSideTab[5, 12].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[5, 12].value = GetInvertedCell(DisplayName);
					break;
				case "EL07":
					ECUVehicleSideTab[3, 2].value = DisplayName;
					ECUVehicleSideTab[3, 2].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[3, 2].value = GetInvertedCell(DisplayName);
					break;					
				// EL08 and EL09 are the only two cases that write to ECUTransmissionSideTab; every
				// other case fills the vehicle side. EL08 at [4, 2] is pin 4 there.
				case "EL08":
					ECUTransmissionSideTab[4, 2].value = DisplayName;
					ECUTransmissionSideTab[4, 2].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUTransmissionSideTab[4, 2].value = GetInvertedCell(DisplayName);
					break;
				// EL09 at [3, 12] is pin 40 on the transmission side.
				case "EL09":
					ECUTransmissionSideTab[3, 12].value = DisplayName;
					ECUTransmissionSideTab[3, 12].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUTransmissionSideTab[3, 12].value = GetInvertedCell(DisplayName);
					break;
				// EH01 at [16, 12] is pin 53 on the vehicle side.
				case "EH01":
					ECUVehicleSideTab[16, 12].value = DisplayName;
					ECUVehicleSideTab[16, 12].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[16, 12].value = GetInvertedCell(DisplayName);
					break;
				case "EH02":
					ECUVehicleSideTab[4, 7].value = DisplayName;
					ECUVehicleSideTab[4, 7].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[4, 7].value = GetInvertedCell(DisplayName);
					break;
				case "EH03":
					ECUVehicleSideTab[11, 7].value = DisplayName;
					ECUVehicleSideTab[11, 7].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[11, 7].value = GetInvertedCell(DisplayName);
					break;
				// EH04 at [1, 2] is pin 1, the first pin row of the vehicle table.
				case "EH04":
					ECUVehicleSideTab[1, 2].value = DisplayName;
					ECUVehicleSideTab[1, 2].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[1, 2].value = GetInvertedCell(DisplayName);
					break;
				case "EH05":
					ECUVehicleSideTab[6, 2].value = DisplayName;
					ECUVehicleSideTab[6, 2].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[6, 2].value = GetInvertedCell(DisplayName);
					break;
				// This case string is compared exactly against PortName. It is spelt like the
				// template label at [4, 2] and its siblings LGIO2..LGIO4, with the letter O.
				case "LGIO1":
					ECUVehicleSideTab[4, 2].value = DisplayName;
					ECUVehicleSideTab[4, 2].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[4, 2].value = GetInvertedCell(DisplayName);
					break;
				// VSBG3 at [12, 12] is pin 49 on the vehicle side.
				case "VSBG3":
					ECUVehicleSideTab[12, 12].value = DisplayName;
					ECUVehicleSideTab[12, 12].format = htmlTabFieldFormat;
					if (flexSignal.Port.Inverted == true)
						ECUVehicleSideTab[12, 12].value = GetInvertedCell(DisplayName);
					break;

			}
		}

		//**************************************************************************
		// Method:		GetInvertedCell
		// Description:	Erzeugt eine Tabelle für den Inveted Signalanzeige
		// Parameters:	DisplayName
		// Returns:		string
		//**************************************************************************
		private string GetInvertedCell(string DisplayName)
		{
			// Builds the markup stored in a pin cell for an inverted port: a one-row table with
			// the inverted icon and the display name side by side. The cell value thus becomes a
			// nested table instead of plain text. The icon string is the same as in the legend,
			// including its relative path.
			string picInverted = "<img width=" + "\"" + "9" + "\"" +
								 " height=" + "\"" + "9" + "\"" +
								 " src=" + "\"" + "../images/InvertedIcon.gif" + "\"" + " >";
			StringBuilder sbTemp = new StringBuilder("");
			// Unlike the legend, TagTable gets -1 as its first argument and the cells are opened
			// without alignment or style arguments.
			sbTemp.Append(HTMLWriter.TagTable(-1, 0, 0, 0));
			sbTemp.Append(HTMLWriter.TagColgroup(16, 1));
				sbTemp.Append(HTMLWriter.TagTableTR());
					sbTemp.Append(HTMLWriter.TagTableTD());
					sbTemp.Append(picInverted);
					sbTemp.Append(HTMLWriter.TagTableTDEnd());
					sbTemp.Append(HTMLWriter.TagTableTD());
					sbTemp.Append(HTMLWriter.Text(DisplayName));
					sbTemp.Append(HTMLWriter.TagTableTDEnd());
				sbTemp.Append(HTMLWriter.TagTableTREnd());
			sbTemp.Append(HTMLWriter.TagTableEnd());
			return sbTemp.ToString();
		}

		//**************************************************************************
		// Method:		CreateECUBasicTabVehicleSide
		// Description: Erstellt die Vorlage für die Anzeige der Pinbelegung der Fahrzeugseite.
		// Parameters:	Keine
		// Returns:		Nothing
		//**************************************************************************
		private void CreateECUBasicTabVehicleSide()
		{
			// Fills the vehicle-side template of 20 rows and 13 columns. Row 0 holds the Pin and
			// Signal headings, rows 1 to 19 the pins. Only columns 0, 2, 5, 7, 10 and 12 are
			// written; the others keep the default HtmlTabField value. Each cell in a written
			// column receives both a value and a format.
			ECUVehicleSideTab = new HtmlTabField[20, 13];

			//HorizontalLegend
			ECUVehicleSideTab[0, 0].value = "Pin";
			// Column 0 numbers pins 1 to 19 by row, so here row index and pin number are equal.
			ECUVehicleSideTab[1, 0].value = "1";
			ECUVehicleSideTab[2, 0].value = "2";
			ECUVehicleSideTab[3, 0].value = "3";
			ECUVehicleSideTab[4, 0].value = "4";
			ECUVehicleSideTab[5, 0].value = "5";
			ECUVehicleSideTab[6, 0].value = "6";
			ECUVehicleSideTab[7, 0].value = "7";
			ECUVehicleSideTab[8, 0].value = "8";
			ECUVehicleSideTab[9, 0].value = "9";
			ECUVehicleSideTab[10, 0].value = "10";
			ECUVehicleSideTab[11, 0].value = "11";
			ECUVehicleSideTab[12, 0].value = "12";
			ECUVehicleSideTab[13, 0].value = "13";
			ECUVehicleSideTab[14, 0].value = "14";
			ECUVehicleSideTab[15, 0].value = "15";
			ECUVehicleSideTab[16, 0].value = "16";
			ECUVehicleSideTab[17, 0].value = "17";
			ECUVehicleSideTab[18, 0].value = "18";
			ECUVehicleSideTab[19, 0].value = "19";

			// Headings get FormatHLegendBlueBright and every cell below gets FormatVLegendeBright;
			// UpdatePinTabs later replaces the format of measured ports only.
			ECUVehicleSideTab[0, 0].format = Constant.FormatHLegendBlueBright;

			ECUVehicleSideTab[1, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[2, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[3, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[4, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[5, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[6, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[7, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[8, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[9, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[10, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[11, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[12, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[13, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[14, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[15, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[16, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[17, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[18, 0].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[19, 0].format = Constant.FormatVLegendeBright;

			ECUVehicleSideTab[0, 2].value = "Signal";
			// Labels sit two columns right of their pin numbers. EH04, EL07, LGIO1, EH05 and EL01
			// in this column are cells UpdatePinTabs can overwrite. Some labels repeat, such as
			// AR07 in rows 2 and 8; UpdatePinTabs uses fixed coordinates and never searches by
			// label, so repeats do not affect placement.
			ECUVehicleSideTab[1, 2].value = "EH04";
			ECUVehicleSideTab[2, 2].value = "AR07";
			ECUVehicleSideTab[3, 2].value = "EL07";
			ECUVehicleSideTab[4, 2].value = "LGIO1";
			ECUVehicleSideTab[5, 2].value = "LGIO3";
			ECUVehicleSideTab[6, 2].value = "EH05";
			ECUVehicleSideTab[7, 2].value = "HBA";
			ECUVehicleSideTab[8, 2].value = "AR07";
			ECUVehicleSideTab[9, 2].value = "S3";
			ECUVehicleSideTab[10, 2].value = "/N";
			ECUVehicleSideTab[11, 2].value = "FB2";
			ECUVehicleSideTab[12, 2].value = "EL01";
			ECUVehicleSideTab[13, 2].value = "dS";
			ECUVehicleSideTab[14, 2].value = "AR01";
			ECUVehicleSideTab[15, 2].value = "AR02";
			ECUVehicleSideTab[16, 2].value = "L";
			ECUVehicleSideTab[17, 2].value = "CANH";
			ECUVehicleSideTab[18, 2].value = "IO7";
			ECUVehicleSideTab[19, 2].value = "+UZ";

			ECUVehicleSideTab[0, 2].format = Constant.FormatHLegendBlueBright;

			ECUVehicleSideTab[1, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[2, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[3, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[4, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[5, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[6, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[7, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[8, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[9, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[10, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[11, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[12, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[13, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[14, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[15, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[16, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[17, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[18, 2].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[19, 2].format = Constant.FormatVLegendeBright;

			//-------
			ECUVehicleSideTab[0, 5].value = "Pin";
			// The second block holds pins 20 to 37, so pin = row + 19; row 19 stays blank because
			// this block has only 18 pins.
			ECUVehicleSideTab[1, 5].value = "20";
			ECUVehicleSideTab[2, 5].value = "21";
			ECUVehicleSideTab[3, 5].value = "22";
			ECUVehicleSideTab[4, 5].value = "23";
			ECUVehicleSideTab[5, 5].value = "24";
			ECUVehicleSideTab[6, 5].value = "25";
			ECUVehicleSideTab[7, 5].value = "26";
			ECUVehicleSideTab[8, 5].value = "27";
			ECUVehicleSideTab[9, 5].value = "28";
			ECUVehicleSideTab[10, 5].value = "29";
			ECUVehicleSideTab[11, 5].value = "30";
			ECUVehicleSideTab[12, 5].value = "31";
			ECUVehicleSideTab[13, 5].value = "32";
			ECUVehicleSideTab[14, 5].value = "33";
			ECUVehicleSideTab[15, 5].value = "34";
			ECUVehicleSideTab[16, 5].value = "35";
			ECUVehicleSideTab[17, 5].value = "36";
			ECUVehicleSideTab[18, 5].value = "37";
			// The blank text still gets FormatVLegendeBright below, so the empty cell is formatted
			// like the rest of its column.
			ECUVehicleSideTab[19, 5].value = "";

			ECUVehicleSideTab[0, 5].format = Constant.FormatHLegendBlueBright;

			ECUVehicleSideTab[1, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[2, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[3, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[4, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[5, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[6, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[7, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[8, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[9, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[10, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[11, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[12, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[13, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[14, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[15, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[16, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[17, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[18, 5].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[19, 5].format = Constant.FormatVLegendeBright;

			ECUVehicleSideTab[0, 7].value = "Signal";
			// Labels for pins 20 to 37; EH02, EH03, EL02, EL03 and EL04 in this column are the
			// cells UpdatePinTabs can overwrite.
			ECUVehicleSideTab[1, 7].value = "IO4";
			ECUVehicleSideTab[2, 7].value = "-UB";
			ECUVehicleSideTab[3, 7].value = "AR08";
			ECUVehicleSideTab[4, 7].value = "EH02";
			ECUVehicleSideTab[5, 7].value = "LGIO4";
			ECUVehicleSideTab[6, 7].value = "IO1";
			ECUVehicleSideTab[7, 7].value = "HBB";
			ECUVehicleSideTab[8, 7].value = "S1";
			ECUVehicleSideTab[9, 7].value = "S4";
			ECUVehicleSideTab[10, 7].value = "+V";
			ECUVehicleSideTab[11, 7].value = "EH03";
			ECUVehicleSideTab[12, 7].value = "EL02";
			ECUVehicleSideTab[13, 7].value = "AR03";
			ECUVehicleSideTab[14, 7].value = "AR04";
			ECUVehicleSideTab[15, 7].value = "EL03";
			ECUVehicleSideTab[16, 7].value = "EL04";
			ECUVehicleSideTab[17, 7].value = "CANM";
			ECUVehicleSideTab[18, 7].value = "CANL";
			ECUVehicleSideTab[19, 7].value = "";

			ECUVehicleSideTab[0, 7].format = Constant.FormatHLegendBlueBright;

			ECUVehicleSideTab[1, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[2, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[3, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[4, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[5, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[6, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[7, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[8, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[9, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[10, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[11, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[12, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[13, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[14, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[15, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[16, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[17, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[18, 7].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[19, 7].format = Constant.FormatVLegendeBright;

			//-----------
			ECUVehicleSideTab[0, 10].value = "Pin";
			// The third block holds pins 38 to 55, so pin = row + 37, with row 19 blank again; the
			// three blocks together cover 55 pins.
			ECUVehicleSideTab[1, 10].value = "38";
			ECUVehicleSideTab[2, 10].value = "39";
			ECUVehicleSideTab[3, 10].value = "40";
			ECUVehicleSideTab[4, 10].value = "41";
			ECUVehicleSideTab[5, 10].value = "42";
			ECUVehicleSideTab[6, 10].value = "43";
			ECUVehicleSideTab[7, 10].value = "44";
			ECUVehicleSideTab[8, 10].value = "45";
			ECUVehicleSideTab[9, 10].value = "46";
			ECUVehicleSideTab[10, 10].value = "47";
			ECUVehicleSideTab[11, 10].value = "48";
			ECUVehicleSideTab[12, 10].value = "49";
			ECUVehicleSideTab[13, 10].value = "50";
			ECUVehicleSideTab[14, 10].value = "51";
			ECUVehicleSideTab[15, 10].value = "52";
			ECUVehicleSideTab[16, 10].value = "53";
			ECUVehicleSideTab[17, 10].value = "54";
			ECUVehicleSideTab[18, 10].value = "55";
			ECUVehicleSideTab[19, 10].value = "";

			ECUVehicleSideTab[0, 10].format = Constant.FormatHLegendBlueBright;

			ECUVehicleSideTab[1, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[2, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[3, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[4, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[5, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[6, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[7, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[8, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[9, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[10, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[11, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[12, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[13, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[14, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[15, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[16, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[17, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[18, 10].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[19, 10].format = Constant.FormatVLegendeBright;

			ECUVehicleSideTab[0, 12].value = "Signal";
			// Labels for pins 38 to 55; EL06, EL05, VSBG3 and EH01 in this column are the cells
			// UpdatePinTabs can overwrite.
			ECUVehicleSideTab[1, 12].value = "+UB";
			ECUVehicleSideTab[2, 12].value = "-IO8";
			ECUVehicleSideTab[3, 12].value = "FB1";
			ECUVehicleSideTab[4, 12].value = "LGIO2";
			ECUVehicleSideTab[5, 12].value = "EL06";
			ECUVehicleSideTab[6, 12].value = "IO2";
			ECUVehicleSideTab[7, 12].value = "HBC";
			ECUVehicleSideTab[8, 12].value = "S2";
			ECUVehicleSideTab[9, 12].value = "R";
			ECUVehicleSideTab[10, 12].value = "+KD";
			ECUVehicleSideTab[11, 12].value = "EL05";
			ECUVehicleSideTab[12, 12].value = "VSBG3";
			ECUVehicleSideTab[13, 12].value = "AR05";
			ECUVehicleSideTab[14, 12].value = "KA1";
			ECUVehicleSideTab[15, 12].value = "K";
			ECUVehicleSideTab[16, 12].value = "EH01";
			ECUVehicleSideTab[17, 12].value = "IO6";
			ECUVehicleSideTab[18, 12].value = "AR06";
			ECUVehicleSideTab[19, 12].value = "";

			ECUVehicleSideTab[0, 12].format = Constant.FormatHLegendBlueBright;

			ECUVehicleSideTab[1, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[2, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[3, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[4, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[5, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[6, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[7, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[8, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[9, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[10, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[11, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[12, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[13, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[14, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[15, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[16, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[17, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[18, 12].format = Constant.FormatVLegendeBright;
			ECUVehicleSideTab[19, 12].format = Constant.FormatVLegendeBright;
		}

		//**************************************************************************
		// Method:		CreateECUBasicTabTransmissionSide
		// Description: Erstellt die Vorlage für die Anzeige der Pinbelegung der Getriebeseite.
		// Parameters:	Keine
		// Returns:		Nothing
		//**************************************************************************
		private void CreateECUBasicTabTransmissionSide()
		{
			// Builds the transmission-side template with the same grid, pin numbering and formats
			// as the vehicle side; only the labels differ. Cells holding --- are ordinary labels
			// and are formatted like any other.
			ECUTransmissionSideTab = new HtmlTabField[20, 13];
			//HorizontalLegend
			ECUTransmissionSideTab[0, 0].value = "Pin";
			// Pin numbers repeat the vehicle side exactly, so the row-to-pin rules used by
			// UpdatePinTabs apply here as well.
			ECUTransmissionSideTab[1, 0].value = "1";
			ECUTransmissionSideTab[2, 0].value = "2";
			ECUTransmissionSideTab[3, 0].value = "3";
			ECUTransmissionSideTab[4, 0].value = "4";
			ECUTransmissionSideTab[5, 0].value = "5";
			ECUTransmissionSideTab[6, 0].value = "6";
			ECUTransmissionSideTab[7, 0].value = "7";
			ECUTransmissionSideTab[8, 0].value = "8";
			ECUTransmissionSideTab[9, 0].value = "9";
			ECUTransmissionSideTab[10, 0].value = "10";
			ECUTransmissionSideTab[11, 0].value = "11";
			ECUTransmissionSideTab[12, 0].value = "12";
			ECUTransmissionSideTab[13, 0].value = "13";
			ECUTransmissionSideTab[14, 0].value = "14";
			ECUTransmissionSideTab[15, 0].value = "15";
			ECUTransmissionSideTab[16, 0].value = "16";
			ECUTransmissionSideTab[17, 0].value = "17";
			ECUTransmissionSideTab[18, 0].value = "18";
			ECUTransmissionSideTab[19, 0].value = "19";

			ECUTransmissionSideTab[0, 0].format = Constant.FormatHLegendBlueBright;

			ECUTransmissionSideTab[1, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[2, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[3, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[4, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[5, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[6, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[7, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[8, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[9, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[10, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[11, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[12, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[13, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[14, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[15, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[16, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[17, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[18, 0].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[19, 0].format = Constant.FormatVLegendeBright;

			ECUTransmissionSideTab[0, 2].value = "Signal";
			// EL08 at row 4 is the only label in this column that UpdatePinTabs writes; the rest
			// stay as set here.
			ECUTransmissionSideTab[1, 2].value = "REA1";
			ECUTransmissionSideTab[2, 2].value = "PB";
			ECUTransmissionSideTab[3, 2].value = "WP";
			ECUTransmissionSideTab[4, 2].value = "EL08";
			ECUTransmissionSideTab[5, 2].value = "LGIO3";
			ECUTransmissionSideTab[6, 2].value = "---";
			ECUTransmissionSideTab[7, 2].value = "---";
			ECUTransmissionSideTab[8, 2].value = "TS+";
			ECUTransmissionSideTab[9, 2].value = "---";
			ECUTransmissionSideTab[10, 2].value = "N2B";
			ECUTransmissionSideTab[11, 2].value = "N1A";
			ECUTransmissionSideTab[12, 2].value = "---";
			ECUTransmissionSideTab[13, 2].value = "RBKM";
			ECUTransmissionSideTab[14, 2].value = "PBM";
			ECUTransmissionSideTab[15, 2].value = "EKM";
			ECUTransmissionSideTab[16, 2].value = "---";
			ECUTransmissionSideTab[17, 2].value = "RBG";
			ECUTransmissionSideTab[18, 2].value = "SK";
			ECUTransmissionSideTab[19, 2].value = "EK";

			ECUTransmissionSideTab[0, 2].format = Constant.FormatHLegendBlueBright;

			ECUTransmissionSideTab[1, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[2, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[3, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[4, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[5, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[6, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[7, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[8, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[9, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[10, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[11, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[12, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[13, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[14, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[15, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[16, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[17, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[18, 2].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[19, 2].format = Constant.FormatVLegendeBright;

			//-------
			ECUTransmissionSideTab[0, 5].value = "Pin";
			// Second block again covers pins 20 to 37 with row 19 left blank.
			ECUTransmissionSideTab[1, 5].value = "20";
			ECUTransmissionSideTab[2, 5].value = "21";
			ECUTransmissionSideTab[3, 5].value = "22";
			ECUTransmissionSideTab[4, 5].value = "23";
			ECUTransmissionSideTab[5, 5].value = "24";
			ECUTransmissionSideTab[6, 5].value = "25";
			ECUTransmissionSideTab[7, 5].value = "26";
			ECUTransmissionSideTab[8, 5].value = "27";
			ECUTransmissionSideTab[9, 5].value = "28";
			ECUTransmissionSideTab[10, 5].value = "29";
			ECUTransmissionSideTab[11, 5].value = "30";
			ECUTransmissionSideTab[12, 5].value = "31";
			ECUTransmissionSideTab[13, 5].value = "32";
			ECUTransmissionSideTab[14, 5].value = "33";
			ECUTransmissionSideTab[15, 5].value = "34";
			ECUTransmissionSideTab[16, 5].value = "35";
			ECUTransmissionSideTab[17, 5].value = "36";
			ECUTransmissionSideTab[18, 5].value = "37";
			ECUTransmissionSideTab[19, 5].value = "";

			ECUTransmissionSideTab[0, 5].format = Constant.FormatHLegendBlueBright;

			ECUTransmissionSideTab[1, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[2, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[3, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[4, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[5, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[6, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[7, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[8, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[9, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[10, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[11, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[12, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[13, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[14, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[15, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[16, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[17, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[18, 5].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[19, 5].format = Constant.FormatVLegendeBright;

			ECUTransmissionSideTab[0, 7].value = "Signal";
			// No case in UpdatePinTabs targets this column on the transmission side, so its labels
			// are always shown as set here.
			ECUTransmissionSideTab[1, 7].value = "TB";
			ECUTransmissionSideTab[2, 7].value = "RBK";
			ECUTransmissionSideTab[3, 7].value = "---";
			ECUTransmissionSideTab[4, 7].value = "IO3";
			ECUTransmissionSideTab[5, 7].value = "LGIO2";
			ECUTransmissionSideTab[6, 7].value = "---";
			ECUTransmissionSideTab[7, 7].value = "---";
			ECUTransmissionSideTab[8, 7].value = "---";
			ECUTransmissionSideTab[9, 7].value = "N3B";
			ECUTransmissionSideTab[10, 7].value = "N2A";
			ECUTransmissionSideTab[11, 7].value = "---";
			ECUTransmissionSideTab[12, 7].value = "SENSE";
			ECUTransmissionSideTab[13, 7].value = "---";
			ECUTransmissionSideTab[14, 7].value = "SKM";
			ECUTransmissionSideTab[15, 7].value = "---";
			ECUTransmissionSideTab[16, 7].value = "WR";
			ECUTransmissionSideTab[17, 7].value = "PRE";
			ECUTransmissionSideTab[18, 7].value = "DK";
			ECUTransmissionSideTab[19, 7].value = "";

			ECUTransmissionSideTab[0, 7].format = Constant.FormatHLegendBlueBright;

			ECUTransmissionSideTab[1, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[2, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[3, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[4, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[5, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[6, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[7, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[8, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[9, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[10, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[11, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[12, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[13, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[14, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[15, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[16, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[17, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[18, 7].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[19, 7].format = Constant.FormatVLegendeBright;

			//-----------
			ECUTransmissionSideTab[0, 10].value = "Pin";
			// Third block again covers pins 38 to 55 with row 19 left blank.
			ECUTransmissionSideTab[1, 10].value = "38";
			ECUTransmissionSideTab[2, 10].value = "39";
			ECUTransmissionSideTab[3, 10].value = "40";
			ECUTransmissionSideTab[4, 10].value = "41";
			ECUTransmissionSideTab[5, 10].value = "42";
			ECUTransmissionSideTab[6, 10].value = "43";
			ECUTransmissionSideTab[7, 10].value = "44";
			ECUTransmissionSideTab[8, 10].value = "45";
			ECUTransmissionSideTab[9, 10].value = "46";
			ECUTransmissionSideTab[10, 10].value = "47";
			ECUTransmissionSideTab[11, 10].value = "48";
			ECUTransmissionSideTab[12, 10].value = "49";
			ECUTransmissionSideTab[13, 10].value = "50";
			ECUTransmissionSideTab[14, 10].value = "51";
			ECUTransmissionSideTab[15, 10].value = "52";
			ECUTransmissionSideTab[16, 10].value = "53";
			ECUTransmissionSideTab[17, 10].value = "54";
			ECUTransmissionSideTab[18, 10].value = "55";
			ECUTransmissionSideTab[19, 10].value = "";

			ECUTransmissionSideTab[0, 10].format = Constant.FormatHLegendBlueBright;

			ECUTransmissionSideTab[1, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[2, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[3, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[4, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[5, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[6, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[7, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[8, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[9, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[10, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[11, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[12, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[13, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[14, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[15, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[16, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[17, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[18, 10].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[19, 10].format = Constant.FormatVLegendeBright;

			ECUTransmissionSideTab[0, 12].value = "Signal";
			ECUTransmissionSideTab[1, 12].value = "---";
			ECUTransmissionSideTab[2, 12].value = "---";
			// EL09 here at row 3 is pin 40, the second and last transmission cell that
			// UpdatePinTabs writes. SENSE and -UB appear more than once on this side; as plain
			// labels the repeats have no effect on placement.
			ECUTransmissionSideTab[3, 12].value = "EL09";
			ECUTransmissionSideTab[4, 12].value = "LGIO4";
			ECUTransmissionSideTab[5, 12].value = "---";
			ECUTransmissionSideTab[6, 12].value = "---";
			ECUTransmissionSideTab[7, 12].value = "TS-";
			ECUTransmissionSideTab[8, 12].value = "---";
			ECUTransmissionSideTab[9, 12].value = "N3A";
			ECUTransmissionSideTab[10, 12].value = "N1B";
			ECUTransmissionSideTab[11, 12].value = "-UB";
			ECUTransmissionSideTab[12, 12].value = "SENSE";
			ECUTransmissionSideTab[13, 12].value = "TBM";
			ECUTransmissionSideTab[14, 12].value = "DKM";
			ECUTransmissionSideTab[15, 12].value = "-UB";
			ECUTransmissionSideTab[16, 12].value = "-UB";
			ECUTransmissionSideTab[17, 12].value = "---";
			ECUTransmissionSideTab[18, 12].value = "---";
			ECUTransmissionSideTab[19, 12].value = "";

			// The heading format set last here matches the other Signal headings, so all six
			// heading cells of this table share FormatHLegendBlueBright.
			ECUTransmissionSideTab[0, 12].format = Constant.FormatHLegendBlueBright;

			ECUTransmissionSideTab[1, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[2, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[3, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[4, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[5, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[6, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[7, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[8, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[9, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[10, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[11, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[12, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[13, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[14, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[15, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[16, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[17, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[18, 12].format = Constant.FormatVLegendeBright;
			ECUTransmissionSideTab[19, 12].format = Constant.FormatVLegendeBright;
		}
	}
}
