// Stand-in for the commercial charting component: draws plain charts only. The boxes, axes,
// labels and lines below only hold the settings the pages make; the drawing uses the title text.
using System.Drawing;

namespace dotnetCHARTING.WinForms
{
    public class Label
    {
        public Label()
        {
            Shadow = new Shadow();
        }

        public Label(string text, Font font, Color color) : this()
        {
            Text = text;
            Font = font;
            Color = color;
        }

        public string Text { get; set; }
        /// <summary>
        /// Draw reads only the title label's Text and writes it in a fixed 9-point sans serif black
        /// font, so Font, Color and Shadow have no effect in this stub, unlike dotnetCHARTING,
        /// which draws labels with them.
        /// </summary>
        public Font Font { get; set; }
        public Color Color { get; set; }
        public Shadow Shadow { get; private set; }
        public bool AutoWrap { get; set; }
    }

    public class SmartLabel : Label
    {
    }

    public class Shadow
    {
        public Color Color { get; set; }
        public bool Visible { get; set; }
        public int Depth { get; set; }
    }

    public class Line
    {
        public Color Color { get; set; }
        public int Width { get; set; }
        public int Length { get; set; }
        public bool Visible { get; set; }
        public System.Drawing.Drawing2D.DashStyle DashStyle { get; set; }
    }

    public class Background
    {
        /// <summary>
        /// Box and chart backgrounds are never painted and only Chart.BackColor fills the image,
        /// unlike dotnetCHARTING, which paints these colors.
        /// </summary>
        public Color Color { get; set; }
        public ShadingEffectMode ShadingEffectMode { get; set; }
        public BackgroundMode Mode { get; set; }
        public bool Bevel { get; set; }
    }

    public class Marker
    {
        public bool Visible { get; set; }
        public ElementMarkerType Type { get; set; }
    }

    public class LegendEntry
    {
        public LegendEntry()
        {
            Marker = new Marker();
        }

        public string Value { get; set; }
        public SeriesType SeriesType { get; set; }
        public ShapeType ShapeType { get; set; }
        public System.Drawing.Drawing2D.DashStyle DashStyle { get; set; }
        public Marker Marker { get; private set; }
    }

    /// <summary>Legend box, chart area and the gauge border box; base of the title box.</summary>
    public class Box
    {
        public Box()
        {
            Label = new Label();
            Background = new Background();
            HeaderBackground = new Background();
            Line = new Line();
            InteriorLine = new Line();
            Shadow = new Shadow();
            DefaultEntry = new LegendEntry();
            Visible = true;
        }

        public Label Label { get; private set; }
        public Background Background { get; private set; }
        public Background HeaderBackground { get; private set; }
        public Line Line { get; private set; }
        public Line InteriorLine { get; private set; }
        public Shadow Shadow { get; private set; }
        public LegendEntry DefaultEntry { get; private set; }
        public bool Visible { get; set; }
        public int Padding { get; set; }
        public int CornerSize { get; set; }
        public BoxCorner CornerTopLeft { get; set; }
        public BoxCorner CornerTopRight { get; set; }
        public BoxCorner CornerBottomLeft { get; set; }
        public BoxCorner CornerBottomRight { get; set; }
        public LegendBoxPosition Position { get; set; }

        public void ClearColors()
        {
            Background.Color = Color.Empty;
        }
    }

    public class TitleBox : Box
    {
        public new TitleBoxPosition Position { get; set; }
    }

    public class ChartArea : Box
    {
        public ChartArea()
        {
            XAxis = new Axis();
            YAxis = new Axis();
        }

        public Axis XAxis { get; set; }
        public Axis YAxis { get; set; }
    }

    public class ChartAreaLayout
    {
        public ChartAreaLayoutMode Mode { get; set; }
    }

    public class ScaleRange
    {
        public object ValueLow { get; set; }
        public object ValueHigh { get; set; }
    }

    public class AxisTick
    {
        public void SetAllColors(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public class Axis
    {
        public Axis()
        {
            Label = new Label();
            Line = new Line();
            DefaultTick = new AxisTick();
            ScaleRange = new ScaleRange();
        }

        public Label Label { get; set; }
        public Line Line { get; private set; }
        public AxisTick DefaultTick { get; private set; }
        public ScaleRange ScaleRange { get; private set; }
        public bool ClusterColumns { get; set; }
        public double Interval { get; set; }
        public Scale Scale { get; set; }
        public object Minimum { get; set; }
        public object Maximum { get; set; }
    }
}
