/*
 * Helpers of the service report page that turn per-vehicle service data into a chart image and
 * HTML fragments. CreateMotorwaySpeederDiagram builds one polar line series per vehicle from its
 * speed profile. It then passes the chart through CreatDiagramFormating for the shared styling and
 * output folder, and saves it as a PNG whose file name it returns. The other helpers return pieces
 * of table markup: a limit or unit text cell, a cell format chosen from a STATE value, a one-row
 * comment table with an info icon, and a nested table of old, new and delta values.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using VALLAREX.BasicApplicationLayer.IO.HTML;
using VALLAREX.Localization.Resources;
using dotnetCHARTING.WinForms;
using System.Drawing;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;


namespace VALLAREX.ReportingFramework.Pages.ServiceDelta
{
    public partial class ReportPageServiceReport : ReportPage 
{
        internal enum ServiceReportPage
        {
            KeyData,
            RuntimeData,
            AdaptionData
        }


        private string CreateMotorwaySpeederDiagram(List<DIWAServiceReportData> ServiceFleetDataList)
        {
            // Every series defaults to a polar data line, so each vehicle's speed curve is drawn
            // around the dial; markers are hidden and lines are 3 wide.
            Chart objChart = new Chart();
            objChart.Application = Constant.dotNetChartingLicense.ToString();
            objChart.DefaultSeries.Type = SeriesType.PolarDataLine;
            objChart.DefaultSeries.DefaultElement.Transparency = 20;
            objChart.DefaultElement.Marker.Visible = false;
            objChart.DefaultSeries.Line.Width = 3;

            int width = 800;
            int height = 800;

            string strFilename = this.FilenameImageG4analysis;

            SeriesCollection objSeries = new SeriesCollection();

            // When GetColorArray returns null, a palette is built below instead. A non-null array
            // with fewer entries than the list makes arrColors[i_] throw in the series loop.
            Color[] color = this.GetColorArray(ServiceFleetDataList.Count, Color.Transparent);
            Color[] arrColors = new Color[ServiceFleetDataList.Count];

            if (color == null)
            {
                int colName_ = 0;
                VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeChartingColorGroups colorGroupe = RuntimeChartingColorGroups.White;

                for (int i = 0; i < ServiceFleetDataList.Count; i++)
                {
                    // Fallback palette: six shades (index 0 to 5) per color group, after which the
                    // group moves from White to Green to Purple and back to White. With 8
                    // vehicles, vehicles 1 to 6 get White shades 0 to 5, and vehicles 7 and 8 get
                    // Green shades 0 and 1.
                    arrColors[i] = Colors.GetColor(0, 5, colName_, colorGroupe);
                    colName_++;
                    if (colName_ > 5)
                    {
                        colName_ = 0;
                        if (colorGroupe == RuntimeChartingColorGroups.White)
                            colorGroupe = RuntimeChartingColorGroups.Green;
                        else if (colorGroupe == RuntimeChartingColorGroups.Green)
                            colorGroupe = RuntimeChartingColorGroups.Purple;
                        else if (colorGroupe == RuntimeChartingColorGroups.Purple)
                            colorGroupe = RuntimeChartingColorGroups.White;
                    }
                }
            }
            else
                arrColors = color;

            int i_ = 0;

            foreach (DIWAServiceReportData diwaServiceReportData_ in ServiceFleetDataList)
            {
                Series objSeries_Average = new Series();
                Series ReferenceLowLimit = new Series();
                Series ReferenceHighLimit = new Series();

                objSeries_Average.Name = rm.GetString("SR_Vehicle") + " " + diwaServiceReportData_.Workname;
                objSeries_Average.DefaultElement.Transparency = 0;

                // The point count comes from FourthGearLegend, and SpeedCurve is read at the same
                // index, so SpeedCurve needs at least as many entries as the legend or the loop
                // throws.
                for (int i = 0; i < diwaServiceReportData_.ServiceClassification.SpeedProfilRating.FourthGearLegend.GetLength(0); i++)
                {
                    Element element = new Element();

                    element.Name = diwaServiceReportData_.ServiceClassification.SpeedProfilRating.FourthGearLegend[i];
                    element.YValue = diwaServiceReportData_.ServiceClassification.SpeedProfilRating.SpeedCurve[i];
                    // X is the position in the legend, so the points follow legend order around
                    // the chart, and the legend text becomes the point's name.
                    element.XValue = i;
                    objSeries_Average.Elements.Add(element);
                }
                // This replaces the 0 set above, so each vehicle's points are drawn with
                // transparency 80 in that vehicle's color.
                objSeries_Average.DefaultElement.Transparency = 80;
                objSeries_Average.DefaultElement.Color = arrColors[i_];
                i_++;

                objSeries.Add(objSeries_Average);
            }

            // CreatDiagramFormating changes this same chart object and returns it. It also sets
            // the title text, but the title box is hidden again below.
            objChart = this.CreatDiagramFormating(objChart, rm.GetString("SR_SpeedProfile"));
            objChart.SeriesCollection.Add(objSeries);
            objChart.Width = width;
            objChart.Height = height;
            objChart.TitleBox.Visible = false;
            objChart.FileManager.ImageFormat = ImageFormat.PNG;
            objChart.FileName = strFilename;
            // The PNG is saved under the name read from FilenameImageG4analysis, and that same
            // name is what the method returns.
            objChart.FileManager.SaveImage();

            return strFilename;
        }
        /// <summary>
        /// Builds left-aligned limit text for a table cell. With a defined state and a unit, Limit
        /// 2.5, Unit "bar" and LimitIsMax true give "max. limit: 2.5  /  bar", or just "bar" when
        /// ShowLimits is false. With a defined state and no unit, the text is " max. limit: 2.5",
        /// or empty. An UNDEFINED state shows the unit alone. Limit.ToString uses the current
        /// culture, so the decimal separator may be a comma.
        /// </summary>
        private HtmlTabField GetInfoText(string Unit, double Limit, VALLAREX.DiagnosticLayer.DIWAServiceReport.STATE state, bool LimitIsMax, bool ShowLimits)
        {
            HtmlTabField htmlField = new HtmlTabField(); ;
            htmlField.format = Constant.FormatValueBright;
            htmlField.format.align = Alignment.Left;

            // A null Unit does not equal string.Empty, so a defined state with a null unit takes
            // this branch, and the concatenation renders the null as nothing.
            if ((state != STATE.UNDEFINED) && (Unit != string.Empty))
            {

                if (LimitIsMax)
                    htmlField.value = "max. limit: " + Limit.ToString() + "  /  " + Unit;
                else
                    htmlField.value = "min. limit: " + Limit.ToString() + " /  " + Unit;

                if (!ShowLimits)
                    htmlField.value = Unit;
            }
            else
            if (state != STATE.UNDEFINED)
            {
                if (LimitIsMax)
                    htmlField.value = " max. limit: " + Limit.ToString();
                else
                    htmlField.value = " min. limit: " + Limit.ToString();

                if (!ShowLimits)
                    htmlField.value = "";
            }
            else
            {
                htmlField.value = Unit;

            }
            // A cell that would be empty or blank is filled with "&nbsp" so the table cell keeps
            // its height. A null Unit in the UNDEFINED branch makes Trim throw.
            if (htmlField.value.Trim() == "")
                htmlField.value = "&nbsp";

            return htmlField;
        }
        /// <summary>
        /// WARNING gives the yellow legend format, ERROR gives the red one, and OOS or any other
        /// value gives the bright value format. When MarkStates is false, every state gets the
        /// bright format, so the table shows no state coloring. Alignment is centered in every
        /// case.
        /// </summary>
        private HtmlTabFieldFormat GetCellStateFormat(VALLAREX.DiagnosticLayer.DIWAServiceReport.STATE value, bool MarkStates)
        {
            HtmlTabFieldFormat htmfield = new HtmlTabFieldFormat();

            if (value == STATE.WARNING)
            {
                htmfield = Constant.FormatHLegendYellow; 
            }
            else
                if (value == STATE.OOS)
                {
                    htmfield = Constant.FormatValueBright;
                }
                else
                    if (value == STATE.ERROR)
                    {
                        htmfield = Constant.FormatHLegendRed;
                    }
                    else
                        htmfield = Constant.FormatValueBright;

            if (!MarkStates)
                htmfield = Constant.FormatValueBright;

            htmfield.align = Alignment.Center;
            return htmfield;
        }
        /// <summary>
        /// Returns a full-width one-row table holding a 30-wide icon cell and a description cell
        /// with width -1. On any exception the error is logged and an empty string is returned, so
        /// the caller inserts nothing.
        /// </summary>
        private string GetCommentHTMLString(string Desciption)
        {
            try
            {
                HtmlTabField[,] htmlFields = new HtmlTabField[1, 2];

                // The icon path is relative, so it resolves only if an images folder sits next to
                // the folder that holds the page.
                htmlFields[0, 0].value = "<img src='../images/infoinf.gif'>";
                htmlFields[0, 1].value = Desciption;

                htmlFields[0, 0].format.align = Alignment.Left;
                htmlFields[0, 0].format.classe = HtmlStyle.service_details01;
                htmlFields[0, 0].format.valign = Valignment.Middle;
                htmlFields[0, 0].format.width = 30;
                htmlFields[0, 0].format.prozent = false;

                htmlFields[0, 1].format.align = Alignment.Left;
                htmlFields[0, 1].format.classe = HtmlStyle.service_details01;
                htmlFields[0, 1].format.valign = Valignment.Middle;
                htmlFields[0, 1].format.width = -1;
                htmlFields[0, 1].format.prozent = false;

                return HTMLWriter.Table(htmlFields, 0, 0, 100, true).ToString();
            }
            catch (Exception exHTML119)
            {
                objLogger.Log(exHTML119);
                return "";
            }
        }
        /// <summary>
        /// Returns a nested full-width table of three stacked, centered rows: old value, new value
        /// and delta. The values are appended as given, so they may already contain markup. The
        /// delta row uses its own style class, while the two value rows share one.
        /// </summary>
        private string GetTripleCell(string OldValue, string NewValue, string DeltaValue)
        {
            StringBuilder SB_ = new StringBuilder("");

            SB_.Append(HTMLWriter.TagTable(100, true, 0,0,0));
            SB_.Append(HTMLWriter.TagTableTR(Alignment.Center, Valignment.Middle));
            SB_.Append(HTMLWriter.TagTableTD(HtmlStyle.service_details02));
            SB_.Append(OldValue);//alter Wert
            SB_.Append(HTMLWriter.TagTableTDEnd());
            SB_.Append(HTMLWriter.TagTableTREnd());

            SB_.Append(HTMLWriter.TagTableTR(Alignment.Center, Valignment.Middle));
            SB_.Append(HTMLWriter.TagTableTD(HtmlStyle.service_details02));
            SB_.Append(NewValue);//neuer Wert
            SB_.Append(HTMLWriter.TagTableTDEnd());
            SB_.Append(HTMLWriter.TagTableTREnd());

            SB_.Append(HTMLWriter.TagTableTR(Alignment.Center, Valignment.Middle));
            SB_.Append(HTMLWriter.TagTableTD(HtmlStyle.service_WichValueIsTester));
            SB_.Append(DeltaValue); //Delta-Value
            SB_.Append(HTMLWriter.TagTableTDEnd());
            SB_.Append(HTMLWriter.TagTableTREnd());

            SB_.Append(HTMLWriter.TagTableEnd());

            return SB_.ToString();
        }
        /// <summary>
        /// Styles the chart and returns the same instance: flat 2D drawing, transparent
        /// backgrounds, the DialScreen180 layout, a bold white title and a legend at the top
        /// middle.
        /// </summary>
        private Chart CreatDiagramFormating(Chart Chart, string Title)
        {
            Chart.ShadingEffectMode = ShadingEffectMode.CursorBottom;
            Chart.ShadingEffect = false;
            Chart.Use3D = false;
            Chart.DefaultSeries.DefaultElement.Transparency = 0;
            Chart.ChartArea.CornerBottomRight = BoxCorner.Square;
            Chart.ChartArea.CornerBottomLeft = BoxCorner.Square;
            Chart.BackColor = Color.Transparent;
            Chart.Background.Color = Color.Transparent;
            Chart.ChartArea.Background.Color = Color.Transparent;
            Chart.ChartAreaLayout.Mode = ChartAreaLayoutMode.DialScreen180;
            Chart.ChartArea.ClearColors();
            Chart.ChartArea.ClearColors();

            Chart.DefaultSeries.GaugeBorderBox.Padding = 5;

            Chart.TitleBox.Label.Text = Title;
            Chart.TitleBox.Label.Color = Color.White;
            Chart.TitleBox.Label.Font = new Font("Arial", 10F, FontStyle.Bold);
            Chart.TitleBox.Label.Shadow.Color = Color.FromArgb(255, 0, 0, 0);
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.CursorBottom;
            Chart.TitleBox.Label.Shadow.Depth = 0;
            Chart.TitleBox.Position = TitleBoxPosition.Top;
            Chart.TitleBox.CornerTopLeft = BoxCorner.Square;
            Chart.TitleBox.CornerTopRight = BoxCorner.Square;
            Chart.TitleBox.Background.ShadingEffectMode = ShadingEffectMode.CursorBottom;
            Chart.TitleBox.Background.Color = Color.FromArgb(255, 45, 66, 117);

            Chart.DefaultElement.SmartLabel.Color = Color.Black;
            Chart.DefaultElement.SmartLabel.Font = new System.Drawing.Font("Arial", 10F);
            Chart.LegendBox.Background.Color = Color.FromArgb(255, 255, 255);
            Chart.LegendBox.CornerSize = 0;
            Chart.LegendBox.CornerTopLeft = BoxCorner.Square;
            Chart.LegendBox.CornerTopRight = BoxCorner.Square;
            Chart.LegendBox.CornerBottomLeft = BoxCorner.Square;
            Chart.LegendBox.CornerBottomRight = BoxCorner.Square;
            Chart.LegendBox.HeaderBackground.Color = Color.FromArgb(255, 5, 255);
            Chart.LegendBox.Position = LegendBoxPosition.TopMiddle;
            Chart.LegendBox.Visible = true;
            Chart.LegendBox.DefaultEntry.ShapeType = ShapeType.FilledRectangle;
            Chart.LegendBox.DefaultEntry.Marker.Type = ElementMarkerType.Round;
            Chart.LegendBox.DefaultEntry.SeriesType = SeriesType.StackedBar;
            Chart.LegendBox.DefaultEntry.Value = "";
            // Temporary chart files go to a ServiceImages folder under strPathHTMLReport. If that
            // field is still the empty string set in ReportPage, Path.Combine("", "ServiceImages")
            // yields just "ServiceImages".
            Chart.TempDirectory = System.IO.Path.Combine(this.strPathHTMLReport, "ServiceImages");
            Chart.FileManager.ImageFormat = ImageFormat.PNG;
            return Chart;

        }
    }
}
