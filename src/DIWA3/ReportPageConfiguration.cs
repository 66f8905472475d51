/*
 * Writes the HTML input/output configuration page for one E310 data object. CreatePage builds the
 * page header, fills strHTMLCodeContent through CreateConfigurationContent, and writes both to the
 * file named in the constructor. The content is a three-row colour legend followed by a two-column
 * table of fourteen fixed signals. The pin cell of each configured signal is coloured by its
 * high-side flag and, when the port is inverted, shows the pin inside a small nested table with an
 * icon. Missing data or an exception while building the content replace the content with a
 * message, and the page is still written.
 */
using System;
using System.Text;

using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.BasicApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.ReportingFramework.Pages.DIWA3
{
	/// <summary>
	/// Builds the I/O configuration page of a DIWA3 E310 unit, as the E200 page does: a colour
	/// legend followed by a table of the configurable digital signals, each with the port it is
	/// wired to, marked as low or high side and, where so, inverted.
	/// </summary>
	public class ReportPageConfiguration : ReportPage
	{
		public ReportPageConfiguration(string path)
		{
			// With a null path both fields keep their existing values, and no file name is
			// composed here.
			if (path != null)
			{
				strPathHTMLReport = path;
				strFilenamePage = System.IO.Path.Combine(strPathHTMLReport, ResourceReportFilenames.FilenamePageConfiguration);
			}
		}

		public ReportPageResult CreatePage(KWP_DIWA3_E310_ECUFile dataObject)
		{
			try
			{
				// The header is produced before the content, and the header's JavaScript is passed
				// to WriteHTMLPage together with the content.
				objPageHeaderGen = new ReportPageHeaderGenerator(ReportContentPages.InOutConfig, dataObject);
				strHTMLCodeHeader = objPageHeaderGen.GetHeaderHTMLTab();
				CreateConfigurationContent(dataObject);
				WriteHTMLPage(strFilenamePage, strHTMLCodeContent, string.Empty, JSEndCodeForHeader);

				ReportPageResult result = new ReportPageResult();
				result.ResultIsValid = true;
				return result;
			}
			catch (Exception ex)
			{
				// CreateConfigurationContent catches its own exceptions, so this path is reached
				// by failures in the header generator or in writing the file.
				objLogger.Log(ex);
				ReportPageResult result = new ReportPageResult();
				result.PageState = ReportPageState.PageIOError;
				result.Message = ex.Message.ToString();
				result.ResultIsValid = false;
				return result;
			}
		}

		private void CreateConfigurationContent(KWP_DIWA3_E310_ECUFile dataObject)
		{
			try
			{
				// The legend is built first. The else branch below puts a message in front of it,
				// while the catch block discards it.
				strHTMLCodeContent = GetHTMLCodeIOLegende();

				// The && chain stops at the first failing check, so DigitalIO is read only when
				// the object is valid, and MeasurementWindow only when DigitalIO is present and
				// valid.
				if (dataObject.DataIsValid && dataObject.DigitalIO != null && dataObject.DigitalIO.DataIsValid)
				{
					E200_DigitalIOMeasurementWindow window = dataObject.DigitalIO.MeasurementWindow;
					// names and signals are parallel arrays of fourteen entries, where names[i]
					// labels signals[i]. A signal is added or moved by editing both arrays at the
					// same index.
					string[] names = { "ABS", "ANS", "ASR", "BS", "BS2", "FB AUS", "FB3", "HSB", "KD", "OELS", "PU", "RS", "SHSB", "SICCA" };
					FlexSignal[] signals = { window.ABS, window.ANS, window.ASR, window.BS, window.BS2, window.FB_AUS, window.FB3, window.HSB, window.KD, window.OELS, window.PU, window.RS, window.SHSB, window.SICCA };

					// One row per signal plus the header row: fifteen rows of two columns.
					HtmlTabField[,] signalTab = new HtmlTabField[signals.Length + 1, 2];
					signalTab[0, 0].value = "Signal";
					signalTab[0, 1].value = "Pin";
					signalTab[0, 0].format = Constant.FormatHLegendBlueBright;
					signalTab[0, 1].format = Constant.FormatHLegendBlueBright;

					for (int i = 0; i < signals.Length; i++)
					{
						signalTab[i + 1, 0].value = names[i];
						signalTab[i + 1, 0].format = Constant.FormatVLegendeBright;
						signalTab[i + 1, 1].format = Constant.FormatVLegendeBright;

						// A signal that is not configured keeps the legend format and shows no pin.
						if (signals[i] == null || signals[i].SignalState == SignalStates.inValid)
						{
							signalTab[i + 1, 1].value = "---";
							continue;
						}

						// High-side ports get the red format and all other ports the yellow one.
						signalTab[i + 1, 1].format = signals[i].Port.HiSideActive ? Constant.FormatValueRed : Constant.FormatValueYellow;
						if (signals[i].Port.Inverted)
							signalTab[i + 1, 1].value = GetInvertedCell(signals[i].Port.PortName);
						else
							signalTab[i + 1, 1].value = signals[i].Port.PortName;
					}

					// Two line breaks separate the legend from the signal table. Both tables use
					// the same width of 620, so they line up.
					strHTMLCodeContent += HTMLWriter.TagBR() + HTMLWriter.TagBR();
					strHTMLCodeContent += HTMLWriter.Table(signalTab, 0, 0, 620, false).ToString();
				}
				else
				{
					// The unavailable message goes in front of the legend, so the legend still
					// follows it on the page.
					strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("IO_NA"), ResourceReportFilenames.FilenameImageInfo, HtmlStyle.None).ToString() + strHTMLCodeContent;
				}
			}
			catch (Exception ex)
			{
				objLogger.Log(ex);
				// On an exception only the error message remains; the legend and any partly built
				// table are dropped.
				strHTMLCodeContent = HTMLWriter.CreateMessage(rm.GetString("IO_Error"), ResourceReportFilenames.FilenameImageAttention, HtmlStyle.None).ToString();
			}
		}

		/// <summary>The colour legend: low input, high-side input, inverted input.</summary>
		private string GetHTMLCodeIOLegende()
		{
			// The relative image path requires the page to sit one folder below the images folder.
			// GetInvertedCell carries the same tag, so a change to the icon must be made in both
			// places.
			string picInverted = "<img width=\"9\" height=\"9\" src=\"../images/InvertedIcon.gif\" >";
			StringBuilder strIOlegend = new StringBuilder("");

			strIOlegend.Append(HTMLWriter.TagBR());
			strIOlegend.Append(HTMLWriter.TagBR());
			strIOlegend.Append(HTMLWriter.TagBR());
			strIOlegend.Append(HTMLWriter.TagTable(620, 0, 0, 0));
			strIOlegend.Append(HTMLWriter.TagColgroup(16, 1));

			strIOlegend.Append(HTMLWriter.TagTableTR());
			// Each legend row is a swatch cell followed by its text cell. The first two rows
			// colour the swatch through a style, and the third shows the inverted icon instead.
			strIOlegend.Append(HTMLWriter.TagTableTD(Alignment.None, Valignment.None, HtmlStyle.LegendEntryLow));
			strIOlegend.Append(HTMLWriter.TagTableTDEnd());
			strIOlegend.Append(HTMLWriter.TagTableTD(Alignment.None, Valignment.None, HtmlStyle.FlexDataLegend));
			strIOlegend.Append(HTMLWriter.Text(rm.GetString("IO_LowInput")));
			strIOlegend.Append(HTMLWriter.TagTableTDEnd());
			strIOlegend.Append(HTMLWriter.TagTableTREnd());

			strIOlegend.Append(HTMLWriter.TagTableTR());
			strIOlegend.Append(HTMLWriter.TagTableTD(Alignment.None, Valignment.None, HtmlStyle.LegendEntryHigh));
			strIOlegend.Append(HTMLWriter.TagTableTDEnd());
			strIOlegend.Append(HTMLWriter.TagTableTD(Alignment.None, Valignment.None, HtmlStyle.FlexDataLegend));
			strIOlegend.Append(HTMLWriter.Text(rm.GetString("IO_HighInput")));
			strIOlegend.Append(HTMLWriter.TagTableTDEnd());
			strIOlegend.Append(HTMLWriter.TagTableTREnd());

			strIOlegend.Append(HTMLWriter.TagTableTR());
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

		/// <summary>The pin name with the inverted icon to its left, as a small nested table.</summary>
		private string GetInvertedCell(string DisplayName)
		{
			string picInverted = "<img width=\"9\" height=\"9\" src=\"../images/InvertedIcon.gif\" >";
			StringBuilder sbTemp = new StringBuilder("");
			// The nested table holds a single row, the icon cell and then the pin name, so the
			// icon appears to the left of the name inside the pin cell.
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
	}
}
