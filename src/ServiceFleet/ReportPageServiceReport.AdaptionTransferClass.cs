/*
 * Adds two nested types and a chart-styling helper to the partial ReportPageServiceReport class.
 * ServiceReportPage names five report sections. AdaptionTransferClass carries one work name
 * together with eight numeric values, M0 to M7. CreatDiagramFormating gives any dotnetCHARTING
 * chart passed to it a fixed flat look and points its image output at a ServiceImages folder in
 * PNG format.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using VALLAREX.BasicApplicationLayer.IO.Logging;
using VALLAREX.BasicApplicationLayer.Security;

namespace VALLAREX.ReportingFramework.Pages.ServiceFleet
{
    public partial class ReportPageServiceReport : ReportPage
    {
        /// <summary>
        /// Members take implicit ordinals in declaration order, KeyData = 0 through ServiceData =
        /// 4. Reordering or inserting members therefore changes any integer value stored or
        /// compared elsewhere.
        /// </summary>
        internal enum ServiceReportPage
        {
            KeyData,
            RuntimeData,
            AdaptionData,
            EventData,
            ServiceData
        }

        /// <summary>
        /// A plain data holder: one string and eight doubles, each exposed through a read/write
        /// property with no checks. Any double is accepted, including negative values and NaN.
        /// </summary>
        internal class AdaptionTransferClass
        {
            /// <summary>
            /// Not set by the constructor, so Workname returns null until it is assigned.
            /// </summary>
            string strWorkname;
            double fValueM0;
            double fValueM1;
            double fValueM2;
            double fValueM3;
            double fValueM4;
            double fValueM5;
            double fValueM6;
            double fValueM7;


            /// <summary>
            /// Starts all eight values at 0, so an object that is never filled reads as zeros in
            /// every slot.
            /// </summary>
            public  AdaptionTransferClass()
            {
                fValueM0 = 0;
                fValueM1=0;
                fValueM2=0;
                fValueM3=0;
                fValueM4=0;
                fValueM5=0;
                fValueM6=0;
                fValueM7=0;
            }

            public string Workname
            {
                get { return strWorkname; }
                set { strWorkname = value; }
            }



            public double ValueM0
            {
                get { return fValueM0; }
                set { fValueM0 = value; }
            }

            public double ValueM1
            {
                get { return fValueM1; }
                set { fValueM1 = value; }
            }


            public double ValueM2
            {
                get { return fValueM2; }
                set { fValueM2 = value; }
            }

            public double ValueM3
            {
                get { return fValueM3; }
                set { fValueM3 = value; }
            }

            public double ValueM4
            {
                get { return fValueM4; }
                set { fValueM4 = value; }
            }

            public double ValueM5
            {
                get { return fValueM5; }
                set { fValueM5 = value; }
            }

            public double ValueM6
            {
                get { return fValueM6; }
                set { fValueM6 = value; }
            }

            public double ValueM7
            {
                get { return fValueM7; }
                set { fValueM7 = value; }
            }
        }

        /// <summary>
        /// Function for formatting the images shown in the report 
        /// </summary>
        private dotnetCHARTING.WinForms.Chart CreatDiagramFormating(dotnetCHARTING.WinForms.Chart Chart, string Title)
        {
            // The chart is changed in place and the same instance is returned, so callers may use
            // either the argument or the return value. Shading and 3D are switched off so that the
            // flat colours set below show unchanged.
            Chart.ShadingEffectMode = dotnetCHARTING.WinForms.ShadingEffectMode.One;
            Chart.ShadingEffect = false;
            Chart.Use3D = false;
            Chart.DefaultSeries.DefaultElement.Transparency = 0;
            Chart.ChartArea.CornerBottomRight = dotnetCHARTING.WinForms.BoxCorner.Square;
            Chart.ChartArea.CornerBottomLeft = dotnetCHARTING.WinForms.BoxCorner.Square;
            // The chart, its background and its chart area are all transparent, so the page behind
            // shows through the PNG image.
            Chart.BackColor = Color.Transparent;
            Chart.Background.Color = Color.Transparent;
            Chart.ChartArea.Background.Color = Color.Transparent;
            Chart.ChartAreaLayout.Mode = dotnetCHARTING.WinForms.ChartAreaLayoutMode.Percentage;
            Chart.ChartArea.ClearColors();
            Chart.ChartArea.ClearColors();
            Chart.DefaultSeries.GaugeBorderBox.Padding = 5;
            // The title text comes from the caller. It is drawn in white bold Arial 10 on an
            // opaque title-box colour with square top corners.
            Chart.TitleBox.Label.Text = Title;
            Chart.TitleBox.Label.Color = Color.White;
            // New Font objects are created on every call, one here and one for the smart labels,
            // both Arial size 10.
            Chart.TitleBox.Label.Font = new Font("Arial", 10, FontStyle.Bold);
            Chart.TitleBox.Label.Shadow.Color = Color.FromArgb(255, 0, 0, 0);
            Chart.TitleBox.Background.ShadingEffectMode = dotnetCHARTING.WinForms.ShadingEffectMode.One;
            Chart.TitleBox.Label.Shadow.Depth = 0;
            Chart.TitleBox.Position = dotnetCHARTING.WinForms.TitleBoxPosition.Full;
            Chart.TitleBox.CornerTopLeft = dotnetCHARTING.WinForms.BoxCorner.Square;
            Chart.TitleBox.CornerTopRight = dotnetCHARTING.WinForms.BoxCorner.Square;
            Chart.TitleBox.Background.ShadingEffectMode = dotnetCHARTING.WinForms.ShadingEffectMode.One;
            Chart.TitleBox.Background.Color = Color.FromArgb(255, 45, 66, 117);
            Chart.DefaultElement.SmartLabel.Color = Color.Black;
            Chart.DefaultElement.SmartLabel.Font = new Font("Arial", 10);
            // The legend box is white, has all four corners square and sits at the bottom middle.
            // Its default entry uses a line shape, a cylinder marker and the gauge series type.
            Chart.LegendBox.Background.Color = Color.FromArgb(255, 255, 255);
            Chart.LegendBox.CornerSize = 0;
            Chart.LegendBox.CornerTopLeft = dotnetCHARTING.WinForms.BoxCorner.Square;
            Chart.LegendBox.CornerTopRight = dotnetCHARTING.WinForms.BoxCorner.Square;
            Chart.LegendBox.CornerBottomLeft = dotnetCHARTING.WinForms.BoxCorner.Square;
            Chart.LegendBox.CornerBottomRight = dotnetCHARTING.WinForms.BoxCorner.Square;
            Chart.LegendBox.HeaderBackground.Color = Color.FromArgb(255, 5, 255);
            Chart.LegendBox.Position = dotnetCHARTING.WinForms.LegendBoxPosition.BottomMiddle;
            Chart.LegendBox.Visible = true;
            Chart.LegendBox.DefaultEntry.ShapeType = dotnetCHARTING.WinForms.ShapeType.Line;
            Chart.LegendBox.DefaultEntry.Marker.Type = dotnetCHARTING.WinForms.ElementMarkerType.Cylinder;
            Chart.LegendBox.DefaultEntry.SeriesType = dotnetCHARTING.WinForms.SeriesType.Gauge;
            Chart.LegendBox.DefaultEntry.Value = "";
            // Rendered images go to ServiceImages under strPathHTMLReport. If that field is empty,
            // Path.Combine returns just "ServiceImages", which resolves against the process
            // working directory.
            Chart.TempDirectory = Path.Combine(strPathHTMLReport, "ServiceImages");
            Chart.FileManager.ImageFormat = dotnetCHARTING.WinForms.ImageFormat.Png;

            return Chart;
        }
    }
}
