/*
 * Builds the HTML fragments and PNG chart images of a runtime-data report page from a
 * RuntimeDataField and its pre-aggregated long matrices. The table path sizes its columns from the
 * reporting settings and the field's Tabel...Possible flags, fills one row per X or Y class, and
 * puts a comment box read from the language XML in front of it. Group 10 uses a fixed layout of
 * counts and time totals instead. The diagram path creates the Runtime folder under
 * strPathHTMLReport, asks CreateDiagramPie and CreateDiagramXY for image files and turns their
 * paths into img tags, falling back to an info box when there are none. Texts come from
 * xmlTextaccessBDaxels, keyed by the field ID in four-digit hex, and from rm strings; the helpers
 * log failures through objLogger and return empty text, null or false. WriteRuntimePage wraps a
 * finished fragment in a full HTML document written as UTF-8.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;

using dotnetCHARTING.WinForms;

using VALLAREX.BasicApplicationLayer.Converter;
using VALLAREX.BasicApplicationLayer.IO.XML;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.BasicApplicationLayer.Settings;


namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
	public partial class ReportPageRuntime : ReportPage
	{
		#region Public Methods

		/// <summary>
		/// Returns HTML with a comment box followed by the evaluation table for one axis of
		/// runtimeField. Exactly one of IsX and IsY must be true; otherwise RowsInTable stays 0, no
		/// cell is filled and the preallocated xNum+1 by 9 table is rendered as is. Each collective
		/// row feeds one class: column 0 the value, 1 absolute percent, 2 relative percent, 3
		/// percent total, 4 value total. Legendarray and collective need at least RowsInTable-1
		/// rows.
		/// </summary>
		public string CreateHTMLCodeRuntimePageTable( RuntimeDataField runtimeField, long[,] collective, bool IsX, bool IsY, string[] Legendarray, string Unit  )
		{
			int RowsInTable = 0;
			string HTMLCodeParameter = "";
			// Placeholder size, replaced below when exactly one axis is selected.
			HtmlTabField[,] EvaluationTable = new HtmlTabField[runtimeField.xNum + 1, 9];
			string sXYWert = "X";
			// Global report switches; each optional column appears only when its switch and the
			// matching field capability are both true.
			bool DisplayValueSum = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowValueSum;
			bool DisplayPercentSum = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowPercentSum;
			bool DisplayPercentRel = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowPercentRel;
			bool DisplayPercentAbs = Settings.Instance.AllSettings.ReportingSets.RuntimeDataShowPercentAbs;
			//three fixed columns
			int ColumnsInTable = 3;
			int LegendDescriptionColumn = 0;
			int LegendCummuColumn = 1;
			int LegendValue = 2;
			// Optional column positions start at 3, and each enabled column shifts every later one
			// right by one. Example: with absolute and relative enabled, abs is 3, rel is 4, and
			// sum, value sum and bar all sit at 5; that gives 5 columns, plus one when the bar is
			// possible. Indexes shared with a disabled column are never written, because every
			// write is guarded by the same flags.
			int LegendPercAbs = 3;
			int LegendPercRel = 3;
			int LegendPercSum = 3;
			int LegendValueSum = 3;
			int LegendValueGraphic = 3;
			if (DisplayPercentAbs && runtimeField.TabelAbsPartPossible)
			{
				ColumnsInTable++;
				LegendValueGraphic++;
				LegendPercRel++;
				LegendPercSum++;
				LegendValueSum++;
			}
			if (DisplayPercentRel && runtimeField.TabelPercentagePossible)
			{
				ColumnsInTable++;
				LegendValueGraphic++;
				LegendPercSum++;
				LegendValueSum++;
			}
			if (DisplayPercentSum && runtimeField.TabelPercentageSumPossible)
			{
				ColumnsInTable++;
				LegendValueGraphic++;
				LegendValueSum++;
			}
			if (DisplayValueSum && runtimeField.TabelFieldSumPossible)
			{
				ColumnsInTable++;
				LegendValueGraphic++;
			}
			//live graphic bar
			if (runtimeField.TabelDiagramPossible) ColumnsInTable = ColumnsInTable + 1;

			//if group Other
			if (runtimeField.Group == 10)
			{
				// Group 10 ignores the optional-column arithmetic: three fixed columns, or six for
				// time types to hold the three time totals.
				if (runtimeField.zTypes == RuntimeDataType.RuntimeTypeTime) ColumnsInTable = 6;
				else ColumnsInTable = 3;
			}


			// Rows are the classes plus header row 0. sXYWert selects the X or Y text keys for the
			// header and the comment.
			if (IsX && !IsY)
			{
				RowsInTable = runtimeField.xNum + 1;
				EvaluationTable = new HtmlTabField[RowsInTable, ColumnsInTable];
				sXYWert = "X";
			}
			else if (IsY && !IsX)
			{
				RowsInTable = runtimeField.yNum + 1;
				EvaluationTable = new HtmlTabField[RowsInTable, ColumnsInTable];
				sXYWert = "Y";
			}

			// Row zaehler shows its 1-based number and reads data row zaehler-1.
			for (int zaehler = 1; zaehler < RowsInTable; zaehler++)
			{
				EvaluationTable[zaehler, LegendDescriptionColumn].value = zaehler.ToString();
				EvaluationTable[zaehler, LegendCummuColumn].value = Legendarray[zaehler - 1];

				if (runtimeField.Group != 10)
				{
					if (runtimeField.zTypes == RuntimeDataType.RuntimeTypeValue)
					{
						// Value types print the raw number with thousand grouping; every other
						// type goes through GetTimeString.
						EvaluationTable[zaehler, LegendValue].value = Converter.sFormat.FormatToThousand(collective[zaehler - 1, 0]);
					}
					else
					{
						EvaluationTable[zaehler, LegendValue].value = Converter.GetTimeString(collective[zaehler - 1, 0]);
					}

					if (DisplayPercentAbs && runtimeField.TabelAbsPartPossible) EvaluationTable[zaehler, LegendPercAbs].value = RuntimeHelpers.GetIntToProzent(collective[zaehler - 1, 1]);
					if (DisplayPercentRel && runtimeField.TabelPercentagePossible) EvaluationTable[zaehler, LegendPercRel].value = RuntimeHelpers.GetIntToProzent(collective[zaehler - 1, 2]);
					if (DisplayPercentSum && runtimeField.TabelPercentageSumPossible) EvaluationTable[zaehler, LegendPercSum].value = RuntimeHelpers.GetIntToProzent(collective[zaehler - 1, 3]);
					if (DisplayValueSum && runtimeField.TabelFieldSumPossible)
					{
						if (runtimeField.zTypes == RuntimeDataType.RuntimeTypeValue)
							EvaluationTable[zaehler, LegendValueSum].value = Converter.sFormat.FormatToThousand(collective[zaehler - 1, 4]);
						else
							EvaluationTable[zaehler, LegendValueSum].value = Converter.GetTimeString(collective[zaehler - 1, 4]);
					}
					// Bar width is twice the relative share divided by 1000 with long division, so
					// 45678 gives 45 and a width of 90. The image path is relative, one folder up
					// from the page.
					if (runtimeField.TabelDiagramPossible) EvaluationTable[zaehler, LegendValueGraphic].value = "<img src='../images/BarBlue.png' width='" + 2 * (int)(collective[zaehler - 1, 2] / 1000) + "' height='16' alt=''>";

					// Each cell starts from a Constant preset and then gets its own width, prozent
					// and align values.
					EvaluationTable[zaehler, LegendDescriptionColumn].format = Constant.FormatVLegendeBright;
					EvaluationTable[zaehler, LegendDescriptionColumn].format.width = 25;
					EvaluationTable[zaehler, LegendDescriptionColumn].format.prozent = false;
					// Columns 1 onward get centered value formatting; the legend text column and
					// the bar column are then switched back to left.
					for (int zaehler2 = 1; zaehler2 < ColumnsInTable; zaehler2++)
					{
						EvaluationTable[zaehler, zaehler2].format = Constant.FormatValueBright;
						EvaluationTable[zaehler, zaehler2].format.align = Alignment.center;
					}
					EvaluationTable[zaehler, LegendCummuColumn].format.align = Alignment.left;
					EvaluationTable[zaehler, LegendDescriptionColumn].format.align = Alignment.left;
					if (runtimeField.TabelDiagramPossible) EvaluationTable[zaehler, LegendValueGraphic].format.align = Alignment.left;

					// Header row 0 is rewritten on every pass of the row loop, so it is filled
					// only when at least one data row exists.
					EvaluationTable[0, LegendDescriptionColumn].value = "N°";
					// Text keys use Id plus the field ID as four uppercase hex digits, e.g. ID 26
					// gives Id001A, with '???' as the last argument.
					EvaluationTable[0, LegendCummuColumn].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendDescription" + sXYWert, "???");
					EvaluationTable[0, LegendValue].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendCummulation", "???");
					if (DisplayPercentAbs && runtimeField.TabelAbsPartPossible) EvaluationTable[0, LegendPercAbs].value = rm.GetString("RIO_Absolute");
					if (DisplayPercentRel && runtimeField.TabelPercentagePossible) EvaluationTable[0, LegendPercRel].value = rm.GetString("RIO_Relative");
					if (DisplayPercentSum && runtimeField.TabelPercentageSumPossible) EvaluationTable[0, LegendPercSum].value = rm.GetString("RIO_PercTotal");
					if (DisplayValueSum && runtimeField.TabelFieldSumPossible) EvaluationTable[0, LegendValueSum].value = rm.GetString("RIO_FieldValueTotal");
					if (runtimeField.TabelDiagramPossible) EvaluationTable[0, LegendValueGraphic].value = rm.GetString("RIO_Bar");

					EvaluationTable[0, LegendDescriptionColumn].format = Constant.FormatHLegendBlueBright;
					EvaluationTable[0, LegendDescriptionColumn].format.width = 25;
					EvaluationTable[0, LegendDescriptionColumn].format.prozent = false;

					EvaluationTable[0, LegendCummuColumn].format = Constant.FormatHLegendBlueBright;
					EvaluationTable[0, LegendValue].format = Constant.FormatHLegendBlueBright;
					if (DisplayPercentAbs && runtimeField.TabelAbsPartPossible) EvaluationTable[0, LegendPercAbs].format = Constant.FormatHLegendBlueBright;
					if (DisplayPercentRel && runtimeField.TabelPercentagePossible) EvaluationTable[0, LegendPercRel].format = Constant.FormatHLegendBlueBright;
					if (DisplayPercentSum && runtimeField.TabelPercentageSumPossible) EvaluationTable[0, LegendPercSum].format = Constant.FormatHLegendBlueBright;
					if (DisplayValueSum && runtimeField.TabelFieldSumPossible) EvaluationTable[0, LegendValueSum].format = Constant.FormatHLegendBlueBright;
					if (runtimeField.TabelDiagramPossible) EvaluationTable[0, LegendValueGraphic].format = Constant.FormatHLegendBlueBright;
				}
				//Other
				else
				{
					// Group 10 data: column 2 holds a thousand-grouped number even for time types.
					// Time types add three GetTimeString columns read from collective columns 1 to
					// 3.
					EvaluationTable[zaehler, 2].value = Converter.sFormat.FormatToThousand(collective[zaehler - 1, 0]);
					if (runtimeField.zTypes == RuntimeDataType.RuntimeTypeTime)
					{
						EvaluationTable[zaehler, 3].value = Converter.GetTimeString(collective[zaehler - 1, 1]);
						EvaluationTable[zaehler, 4].value = Converter.GetTimeString(collective[zaehler - 1, 2]);
						EvaluationTable[zaehler, 5].value = Converter.GetTimeString(collective[zaehler - 1, 3]);
					}

					EvaluationTable[zaehler, LegendDescriptionColumn].format = Constant.FormatVLegendeBright;
					EvaluationTable[zaehler, LegendDescriptionColumn].format.width = 25;
					EvaluationTable[zaehler, LegendDescriptionColumn].format.prozent = false;
					for (int zaehler2 = 1; zaehler2 < ColumnsInTable; zaehler2++)
					{
						EvaluationTable[zaehler, zaehler2].format = Constant.FormatValueBright;
						EvaluationTable[zaehler, zaehler2].format.align = Alignment.center;
					}
					EvaluationTable[zaehler, LegendCummuColumn].format.align = Alignment.left;
					EvaluationTable[zaehler, LegendDescriptionColumn].format.align = Alignment.left;


					EvaluationTable[0, LegendDescriptionColumn].value = "N°";
					EvaluationTable[0, LegendCummuColumn].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendDescription" + sXYWert, "???");
					EvaluationTable[0, LegendValue].value = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendCummulation", "???");

					// Only the three fixed header cells get the header style here; the time
					// headers get it below.
					EvaluationTable[0, 0].format = Constant.FormatHLegendBlueBright;
					EvaluationTable[0, 1].format = Constant.FormatHLegendBlueBright;
					EvaluationTable[0, 2].format = Constant.FormatHLegendBlueBright;



					if (runtimeField.zTypes == RuntimeDataType.RuntimeTypeTime)
					{
						// For time types the XML header of column 2 is replaced by the
						// BD_Activations text.
						EvaluationTable[0, 2].value = rm.GetString("BD_Activations");
						EvaluationTable[0, 3].value = rm.GetString("BD_TimeActiveSignal");
						EvaluationTable[0, 4].value = rm.GetString("BD_TimeSignalFalse");
						EvaluationTable[0, 5].value = rm.GetString("BD_TimeSignalNA");
						EvaluationTable[0, 3].format = Constant.FormatHLegendBlueBright;
						EvaluationTable[0, 4].format = Constant.FormatHLegendBlueBright;
						EvaluationTable[0, 5].format = Constant.FormatHLegendBlueBright;
					}
				}
			}

			// Output order: line break, comment box, break, table, break.
			HTMLCodeParameter = HTMLCodeParameter + "<br>" + CreateHTMLCodeRuntimePageTableComment(runtimeField, sXYWert);
			HTMLCodeParameter = HTMLCodeParameter + HTMLWriter.TagBR();
			HTMLCodeParameter = HTMLCodeParameter + HTMLWriter.Table(EvaluationTable, 0, 0, 100, true).ToString();
			HTMLCodeParameter = HTMLCodeParameter + HTMLWriter.TagBR();

			return HTMLCodeParameter;
		}



		/// <summary>
		/// Builds a one-row, two-cell info box holding an icon and the field's Comment text for the
		/// given axis key. Only an exact empty string switches to BD_NoComment, not '???'. '|'
		/// separators in the text become &lt;br&gt; line breaks. Any exception is logged and yields
		/// an empty string, so the caller still emits the table.
		/// </summary>
		private string CreateHTMLCodeRuntimePageTableComment( RuntimeDataField runtimeField, string IdentifierXY  )
		{
			try
			{
				string DiagramComment = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "Comment" + IdentifierXY, "???");
				if (DiagramComment == "")
				{
					DiagramComment = rm.GetString("BD_NoComment");
				}
				DiagramComment = DiagramComment.Replace("|", "<br>");

				HtmlTabField[,] EvaluationTable = new HtmlTabField[1, 2];
				EvaluationTable[0, 0].value = "<img src='../images/infoinf.gif'>";
				EvaluationTable[0, 1].value = DiagramComment;
				EvaluationTable[0, 0].format.align = Alignment.left;
				EvaluationTable[0, 0].format.classe = HtmlStyle.TableCellInfo;
				EvaluationTable[0, 0].format.valign = Valignment.top;
				// The icon cell gets a fixed width of 30 with prozent off; the text cell gets -1
				// below.
				EvaluationTable[0, 0].format.width = 30;
				EvaluationTable[0, 0].format.prozent = false;
				EvaluationTable[0, 1].format.align = Alignment.left;
				EvaluationTable[0, 1].format.classe = HtmlStyle.TableCellInfo;
				EvaluationTable[0, 1].format.valign = Valignment.top;
				EvaluationTable[0, 1].format.width = -1;
				EvaluationTable[0, 1].format.prozent = false;

				return HTMLWriter.Table(EvaluationTable, 0, 0, 100, true).ToString();
			}
			catch (Exception error)
			{
				objLogger.Log(error);
				return "";
			}
		}

		/// <summary>
		/// Writes a complete HTML page to filename as UTF-8: the doctype, a head with the title and
		/// the style resource, and a body holding additionalHTMLCode. FileMode.Create replaces an
		/// existing file, so the Seek to the end stays at position 0. Returns false after logging
		/// if opening or writing throws.
		/// </summary>
		private bool WriteRuntimePage( string filename, string additionalHTMLCode  )
		{

			FileStream fsOutput = null;
			StreamWriter sw = null;
			try
			{
				fsOutput = new FileStream(filename, FileMode.Create, FileAccess.Write);
				sw = new StreamWriter(fsOutput, Encoding.UTF8);
				sw.BaseStream.Seek(0, SeekOrigin.End);

				// Write the Doctype and Head of the document

				sw.WriteLine(HTMLWriter.Doctype());
				sw.WriteLine(HTMLWriter.TagHtml());
				sw.WriteLine(HTMLWriter.TagHead());
				sw.WriteLine(HTMLWriter.TagTitle("ECU Report"));
				sw.WriteLine(HTMLWriter.Text(ResourceReportHTMLCode.HtmlCodeStyleFunctionSheet));
				sw.WriteLine(HTMLWriter.TagHeadEnd());
				//body
				sw.WriteLine(HTMLWriter.TagBody());
				sw.WriteLine(HTMLWriter.Text(additionalHTMLCode));
				sw.WriteLine(HTMLWriter.TagBodyEnd());

				// Only fsOutput is closed in finally, and closing it does not flush the
				// StreamWriter's buffer, so this Flush is what puts the text into the file.
				sw.Flush();

				return true;
			}
			catch (Exception error)
			{
				objLogger.Log(error);
				return false;
			}
			finally
			{
				if (fsOutput != null) fsOutput.Close();
			}
		}

		/// <summary>
		/// Returns img tags for the pie and then the XY images of Datafield, or an info box with
		/// BD_NoDiagram when neither produced a file. The pie uses Xcollect with LegendarrayX; the
		/// XY diagram uses DataMatrix with both legend arrays.
		/// </summary>
		public string CreateHTMLCodeRuntimeDiagramCharting( RuntimeDataField Datafield, long[,] DataMatrix, long[,] Xcollect, long[,] Ycollect, string[] LegendarrayX, string[] LegendarrayY  )
		{
			string returnHTMLCode = "";
			string[] Files = null;

			// CreateDiagramPie deletes and saves files in this folder, and File.Delete throws when
			// the folder is missing, so it is created first. CreateDirectory does nothing when the
			// folder already exists.
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(strPathHTMLReport, "Runtime"));


			if (Datafield.Charting.Pie.IsPie)
			{
				// File base names use the decimal ID, e.g. ID 26 gives DiagramPie_26, unlike the
				// hex ID in text keys. A null result from a failed diagram adds nothing.
				Files = this.CreateDiagramPie(System.IO.Path.Combine(strPathHTMLReport, "Runtime\\DiagramPie_" + Datafield.ID.ToString()), Datafield, Xcollect, LegendarrayX);
				if (Files != null)
				{
					for (int Count = 0; Count < Files.Length; Count++)
					{
						// src is the full path returned by the diagram method, and each image is
						// followed by two line breaks.
						returnHTMLCode = returnHTMLCode + "<img border='0' src='" + Files[Count] + "'>";
						returnHTMLCode = returnHTMLCode + "<br>";
						returnHTMLCode = returnHTMLCode + "<br>";
					}
				}

			}
			if (Datafield.Charting.XY.IsXY)
			{
				Files = this.CreateDiagramXY(System.IO.Path.Combine(strPathHTMLReport, "Runtime\\DiagramXY_" + Datafield.ID.ToString()), Datafield, DataMatrix, LegendarrayX, LegendarrayY);
				if (Files != null)
				{
					for (int Count = 0; Count < Files.Length; Count++)
					{
						returnHTMLCode = returnHTMLCode + "<img border='0' src='" + Files[Count] + "'>";
						returnHTMLCode = returnHTMLCode + "<br>";
						returnHTMLCode = returnHTMLCode + "<br>";
					}
				}
			}

			// Trim strips only whitespace, so the result is empty only when no image tag was
			// added.
			returnHTMLCode = returnHTMLCode.Trim();

			//if no diagram create info table
			if (returnHTMLCode == "")
			{
				// Same icon and text layout as the comment box, with a line break in front.
				returnHTMLCode = rm.GetString("BD_NoDiagram");
				HtmlTabField[,] EvaluationTable = new HtmlTabField[1, 2];
				EvaluationTable[0, 0].value = "<img src='../images/infoinf.gif'>";
				EvaluationTable[0, 1].value = returnHTMLCode;
				EvaluationTable[0, 0].format.align = Alignment.left;
				EvaluationTable[0, 0].format.classe = HtmlStyle.TableCellInfo;
				EvaluationTable[0, 0].format.valign = Valignment.top;
				EvaluationTable[0, 0].format.width = 30;
				EvaluationTable[0, 0].format.prozent = false;
				EvaluationTable[0, 1].format.align = Alignment.left;
				EvaluationTable[0, 1].format.classe = HtmlStyle.TableCellInfo;
				EvaluationTable[0, 1].format.valign = Valignment.top;
				EvaluationTable[0, 1].format.width = -1;
				EvaluationTable[0, 1].format.prozent = false;
				return "<br> " + HTMLWriter.Table(EvaluationTable, 0, 0, 100, true).ToString();
			}
			else
				return returnHTMLCode;

		}


		/// <summary>
		/// Renders the pie-type diagram into Filename_Main.png, and also Filename_Seco.png when
		/// groups are cumulated, and returns their paths, or null after logging an error. Entry i
		/// uses Legendarray[i] and Xcollect[i,1], and xNum entries are read, so both arrays need
		/// that many rows. Datafield.Charting.Pie.Pie lists the color groups with inclusive start
		/// and end indexes.
		/// </summary>
		private string[] CreateDiagramPie( string Filename, RuntimeDataField Datafield, long[,] Xcollect, string[] Legendarray  )
		{
			string[] Files = null;
			// The 'L' node gives the chart header; 'LegendDiagramCummulation' may hold
			// ';'-separated group names.
			string HeaderDescriptionLegend = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "L", "???");
			string strDescriptionCummu = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + Datafield.ID.ToString("X4"), "LegendDiagramCummulation", "???");
			Chart DiagramMain = null;
			Chart DiagramSecondaer = null;
			try
			{
				DiagramMain = new Chart();
				DiagramSecondaer = new Chart();

				string MainFileName = Filename + "_Main.png";
				string SecondeaerFileName = Filename + "_Seco.png";
				// Existing images are removed before rendering; File.Delete does not throw for a
				// file that is not there.
				System.IO.File.Delete(MainFileName);
				System.IO.File.Delete(SecondeaerFileName);



				//default settings
				int Legendcount = Datafield.xNum;
				int ColorGroupCounts = Datafield.Charting.Pie.Pie.Length;
				int ChartingColorRowsCounter = 0;
				bool cummulatePieParts = Datafield.Charting.Pie.CummulateGroups;
				bool showLegend = Datafield.Charting.Pie.ShowLable;
				bool showValues = Datafield.Charting.Pie.ValueLable;
				bool fullcolor = Datafield.Charting.Pie.FullColor;
				int heightMain = Datafield.Charting.Pie.heightMain;
				int widthMain = Datafield.Charting.Pie.widthMain;
				int heightSeco = Datafield.Charting.Pie.heightSeco;
				int widthSeco = Datafield.Charting.Pie.widthSeco;
				RuntimeChartingColorGroups ChartingColorRows = RuntimeChartingColorGroups.ColorGroupGreen;
				Color seriesColor = Color.FromArgb(255, 255, 255);



				SeriesCollection tmpSeriesCollectionMain = new SeriesCollection();
				SeriesCollection tmpSeriesCollectionSeco = new SeriesCollection();
				//Overwriting group names
				if (strDescriptionCummu != "???")
				{
					// Group names are replaced only when the number of ';'-separated parts equals
					// the group count, e.g. 'Low;Mid;High' for three groups. This changes the
					// names stored in Datafield itself.
					string[] tmpCummulText = new string[strDescriptionCummu.Split(';').Length];
					tmpCummulText = strDescriptionCummu.Split(';');
					if (tmpCummulText.Length == ColorGroupCounts)
					{
						for (int Count = 0; Count < ColorGroupCounts; Count++)
						{
							Datafield.Charting.Pie.Pie[Count].Name = tmpCummulText[Count];
						}
					}
				}


				//MainDiagram
				if (!cummulatePieParts)
				{
					//DiagramMain
					Files = new string[1];
					// One donut: every nonzero entry becomes its own series, followed by a white
					// separator series of 0.3.
					Files[0] = MainFileName;
					for (int Counti = 0; Counti < Legendcount; Counti++)
					{

						// Only the group at ChartingColorRowsCounter is tested, so groups are
						// consumed in array order, and the counter moves on once that group's end
						// index is reached. An entry outside the range leaves the counter
						// unchanged.
						if ((ChartingColorRowsCounter < ColorGroupCounts) && (Counti >= Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].start) &&
								(Counti <= Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].end))
						{
							ChartingColorRows = Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].color;
							seriesColor = Colors.GetColor(Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].start,
																						Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].end,
																						Counti, ChartingColorRows);
							if (Counti == Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].end) ChartingColorRowsCounter++;
						}

						//data
						Series newSeries1 = new Series();
						newSeries1.Name = Legendarray[Counti];
						Element newElement1 = new Element();
						// Xcollect[i,1] is divided by 1000 and rounded with Math.Round's default
						// to-even rule: 2500 gives 2, 3500 gives 4, and anything up to and
						// including 500 gives 0.
						newElement1.YValue = Math.Round((double)Xcollect[Counti, 1] / 1000);
						// Zero entries are left out entirely, together with their separator.
						if (newElement1.YValue != 0)
						{
							newSeries1.Elements.Add(newElement1);
							newSeries1.DefaultElement.Color = Color.FromArgb(45, 66, 117);
							tmpSeriesCollectionMain.Add(newSeries1);

							//Comma
							newElement1 = new Element();
							newElement1.YValue = 0.3;
							newSeries1 = new Series();
							newSeries1.Name = "";
							newSeries1.DefaultElement.Color = Color.FromArgb(255, 255, 255);
							newSeries1.DefaultElement.SmartLabel.Text = "";
							newSeries1.DefaultElement.ShowValue = false;
							newSeries1.Elements.Add(newElement1);
							tmpSeriesCollectionMain.Add(newSeries1);
						}
					}
					if (showLegend)
					{
						// With labels on, slices are labelled outside and the legend box is
						// hidden; showValues only adds the name and value template.
						if (showValues) DiagramMain.DefaultElement.SmartLabel.Text = "%name  %value %";
						DiagramMain.PieLabelMode = PieLabelMode.Outside;
						DiagramMain.DefaultSeries.DefaultElement.ShowValue = true;
						DiagramMain.DefaultElement.SmartLabel.AutoWrap = true;
						DiagramMain.LegendBox.Visible = false;
					}
					else
					{
						DiagramMain.DefaultSeries.DefaultElement.ShowValue = false;
					}

					DiagramMain.SeriesCollection.Add(tmpSeriesCollectionMain);
					DiagramMain.Type = ChartType.Donut;
					DiagramMain.DonutHoleSize = 86;
				}
				else
				{
					//
					// DiagramMain & DiagramSecondaer
					//
					Files = new string[2];
					// Cumulated mode: the main chart gets one series per group, and the secondary
					// chart gets the same groups with a separator after each entry.
					Files[0] = MainFileName;
					Files[1] = SecondeaerFileName;

					//SeriesMain
					Series newSeriesMain = new Series();
					Series newSeriesSeco = new Series();

					// These elements are reused until an entry falls inside the current group.
					// Entries outside it are overwritten by the next entry and never drawn.
					Element newElementMain = new Element();
					Element newElementSeco = new Element();
					for (int Counti = 0; Counti < Legendcount; Counti++)
					{
						if (ChartingColorRowsCounter < ColorGroupCounts)
						{
							ChartingColorRows = Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].color;
							seriesColor = Colors.GetColor(Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].start,
																				Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].end,
																				Counti, ChartingColorRows);
						}

						newElementMain.Name = Legendarray[Counti];
						newElementMain.YValue = Math.Round((double)Xcollect[Counti, 1] / 1000);
						newElementMain.Color = Color.FromArgb(45, 66, 117);
						newElementSeco.Name = Legendarray[Counti];
						newElementSeco.YValue = Math.Round((double)Xcollect[Counti, 1] / 1000);
						newElementSeco.Color = Color.FromArgb(45, 66, 117); //Main Color
						// Example with groups 0..2 and 3..4 and Xcollect[,1] of 4000, 0, 2000,
						// 1000, 3000: group 0 gets main elements 4 and 2, and secondary 4,
						// separator, 2, separator; group 1 gets 1 and 3.
						if ((ChartingColorRowsCounter < ColorGroupCounts) && (Counti >= Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].start) &&	(Counti <= Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].end))
						{
							//data
							if (newElementMain.YValue != 0)
							{
								newSeriesMain.Elements.Add(newElementMain);
								//Secondaer
								newSeriesSeco.Elements.Add(newElementSeco);

								//Comma
								Element commaElementSeco = new Element();
								commaElementSeco.YValue = 0.3;
								commaElementSeco.Color = Color.White;
								commaElementSeco.Name = "";
								commaElementSeco.ShowValue = false;
								newSeriesSeco.Elements.Add(commaElementSeco);
							}
							//Allocate for next Pie
							newElementMain = new Element();
							newElementSeco = new Element();
							// A group series is added only when its end index is reached, so a
							// group whose end is at or beyond xNum is never drawn.
							if (Counti == Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].end)
							{

								// Each main group series is followed by a white 0.3 separator
								// series, so groups appear apart on the donut.
								newSeriesMain.DefaultElement.Color = Color.FromArgb(45, 66, 117);
								newSeriesMain.Name = Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].Name;
								tmpSeriesCollectionMain.Add(newSeriesMain);


								//Comma
								Element commaElementMain = new Element();
								commaElementMain.YValue = 0.3;
								Series commaSeriesMain = new Series();
								commaSeriesMain.Name = "";
								commaSeriesMain.DefaultElement.Color = Color.FromArgb(255, 255, 255);
								commaSeriesMain.DefaultElement.SmartLabel.Text = "";
								commaSeriesMain.DefaultElement.ShowValue = false;
								commaSeriesMain.Elements.Add(commaElementMain);
								tmpSeriesCollectionMain.Add(commaSeriesMain);

								newSeriesSeco.Name = Datafield.Charting.Pie.Pie[ChartingColorRowsCounter].Name;
								tmpSeriesCollectionSeco.Add(newSeriesSeco);
								ChartingColorRowsCounter++;


								//Allocate for next Pie
								newSeriesMain = new Series();

								newSeriesSeco = new Series();
							}
						}
					}
					if (showLegend)
					{
						if (showValues)
						{
							DiagramSecondaer.DefaultElement.SmartLabel.Text = "%name %value %";
							DiagramMain.DefaultElement.SmartLabel.Text = "%name %value %";
						}
						//Main
						DiagramMain.PieLabelMode = PieLabelMode.Outside;
						DiagramMain.DefaultSeries.DefaultElement.ShowValue = true;
						DiagramMain.DefaultElement.SmartLabel.AutoWrap = true;
						DiagramMain.LegendBox.Visible = false;
						//Seco
						DiagramSecondaer.PieLabelMode = PieLabelMode.Outside;
						DiagramSecondaer.DefaultSeries.DefaultElement.ShowValue = true;
						DiagramSecondaer.DefaultElement.SmartLabel.AutoWrap = false;
						DiagramSecondaer.LegendBox.Visible = false;
					}
					else
					{
						DiagramMain.DefaultSeries.DefaultElement.ShowValue = false;
						DiagramSecondaer.DefaultSeries.DefaultElement.ShowValue = false;
					}

					//Main
					DiagramMain.Type = ChartType.Donut;
					DiagramMain.DonutHoleSize = 86;

					DiagramMain.SeriesCollection.Add(tmpSeriesCollectionMain);
					//Seco
					DiagramSecondaer.Type = ChartType.Donuts;
					DiagramSecondaer.DonutHoleSize = 86;
					if (fullcolor) DiagramSecondaer.SeriesCollection.Add(tmpSeriesCollectionSeco);
					else DiagramSecondaer.SeriesCollection.Add(tmpSeriesCollectionSeco);

					// The size is set before CreatDiagramFormating, whose returned chart replaces
					// the local one. FileName must be set before SaveImage writes the PNG.
					DiagramSecondaer.Size = new Size(widthSeco, heightSeco);
					DiagramSecondaer = CreatDiagramFormating(DiagramSecondaer, HeaderDescriptionLegend);
					DiagramSecondaer.FileName = SecondeaerFileName;
					DiagramSecondaer.FileManager.SaveImage();
				}
				// The main chart is sized, formatted and saved the same way in both modes.
				DiagramMain.Size = new Size(widthMain, heightMain);
				DiagramMain = CreatDiagramFormating(DiagramMain, HeaderDescriptionLegend);
				DiagramMain.FileName = MainFileName;
				DiagramMain.FileManager.SaveImage();

				// Files holds full paths, which the caller uses directly as img src.
				return Files;
			}
			catch (Exception error)
			{
				objLogger.Log(error);
				return null;
			}
			finally
			{
				// Both charts are disposed after saving or failing; the PNG files written so far
				// stay on disk.
				DiagramMain.Dispose();
				DiagramSecondaer.Dispose();
			}
		}

		#endregion  // Public Methods


		}
}
