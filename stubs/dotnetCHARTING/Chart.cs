// Stand-in for the commercial charting component (dotnetCHARTING.WinForms): it holds only the
// members the report pages call and draws plain charts only (one bar or line point per element
// value of the series given, and the title) into the PNG file a page asks for.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace dotnetCHARTING.WinForms
{
    /// <summary>Stand-in chart: collects series and settings, saves a plain PNG.</summary>
    public class Chart : Component
    {
        public Chart()
        {
            SeriesCollection = new SeriesCollection();
            DefaultSeries = new Series();
            DefaultElement = new Element();
            TitleBox = new TitleBox();
            LegendBox = new Box();
            ChartArea = new ChartArea();
            Background = new Background();
            ChartAreaLayout = new ChartAreaLayout();
            FileManager = new FileManager(this);
            Size = new Size(400, 300);
        }

        /// <summary>Only stored; nothing is checked.</summary>
        public string Application { get; set; }
        public string TempDirectory { get; set; }
        public string FileName { get; set; }
        public ChartType Type { get; set; }
        public Size Size { get; set; }
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
        public Color BackColor { get; set; }
        /// <summary>
        /// Use3D and the shading settings are only stored and Draw never reads them, so every chart
        /// comes out flat, unlike dotnetCHARTING, which draws 3D and shaded charts from them.
        /// </summary>
        public bool Use3D { get; set; }
        public bool ShadingEffect { get; set; }
        public ShadingEffectMode ShadingEffectMode { get; set; }
        public PieLabelMode PieLabelMode { get; set; }
        public int DonutHoleSize { get; set; }

        public SeriesCollection SeriesCollection { get; private set; }
        public Series DefaultSeries { get; private set; }
        public Element DefaultElement { get; private set; }
        public TitleBox TitleBox { get; private set; }
        public Box LegendBox { get; private set; }
        public ChartArea ChartArea { get; private set; }
        public Axis XAxis { get { return ChartArea.XAxis; } set { ChartArea.XAxis = value; } }
        public Axis YAxis { get { return ChartArea.YAxis; } set { ChartArea.YAxis = value; } }
        public Background Background { get; private set; }
        public ChartAreaLayout ChartAreaLayout { get; private set; }
        public FileManager FileManager { get; private set; }

        static readonly Color[] palette = { Color.SteelBlue, Color.OrangeRed, Color.ForestGreen, Color.Goldenrod, Color.MediumPurple, Color.Teal, Color.Brown, Color.DimGray };

        /// <summary>Draws the series handed to the chart: bars for bar and column series and for
        /// pie and donut charts, a line through the points for every other series; one bar or
        /// point per element value (sub values as short marks), placed by XValue where the
        /// elements have x values, else one slot per element; and the title.</summary>
        internal Bitmap Draw()
        {
            int width = Size.Width > 0 ? Size.Width : 400;
            int height = Size.Height > 0 ? Size.Height : 300;
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            {
                g.Clear(BackColor.IsEmpty ? Color.White : BackColor);
                int top = 4;
                string title = TitleBox.Label.Text;
                // Only the title text is drawn here, and the legend box, axis labels and tick
                // marks are never rendered, unlike dotnetCHARTING, which draws them.
                if (TitleBox.Visible && !string.IsNullOrEmpty(title))
                {
                    g.DrawString(title, font, Brushes.Black, 4, 4);
                    top += (int)g.MeasureString(title, font).Height + 4;
                }
                Rectangle area = new Rectangle(30, top + 6, width - 40, height - top - 26);
                if (area.Width <= 0 || area.Height <= 0)
                    return bitmap;

                // value range: the axis limits where given, else the data with zero included
                double low = 0, high = 0, xLow = double.MaxValue, xHigh = double.MinValue;
                int slots = 0;
                bool byX = false;
                foreach (Series series in SeriesCollection)
                {
                    slots = Math.Max(slots, series.Elements.Count);
                    foreach (Element element in series.Elements)
                    {
                        foreach (double value in Values(element))
                        {
                            low = Math.Min(low, value);
                            high = Math.Max(high, value);
                        }
                        byX |= element.XValue != 0;
                        xLow = Math.Min(xLow, element.XValue);
                        xHigh = Math.Max(xHigh, element.XValue);
                    }
                }
                // Only the y axis limits are honoured, and XAxis.Minimum, XAxis.Maximum and any
                // ScaleRange are ignored, unlike dotnetCHARTING, which applies them.
                if (YAxis.Minimum != null)
                    low = Convert.ToDouble(YAxis.Minimum);
                if (YAxis.Maximum != null)
                    high = Convert.ToDouble(YAxis.Maximum);
                if (high <= low)
                    high = low + 1;
                if (xHigh <= xLow)
                    xHigh = xLow + 1;

                Func<double, float> toY = v => (float)(area.Bottom - (Math.Min(Math.Max(v, low), high) - low) / (high - low) * area.Height);
                float zero = toY(0);
                using (Pen xLine = new Pen(XAxis.Line.Color.IsEmpty ? Color.Black : XAxis.Line.Color))
                using (Pen yLine = new Pen(YAxis.Line.Color.IsEmpty ? Color.Black : YAxis.Line.Color))
                {
                    g.DrawLine(xLine, area.Left, zero, area.Right, zero);
                    g.DrawLine(yLine, area.Left, area.Top, area.Left, area.Bottom);
                }
                if (slots == 0)
                    return bitmap;

                float slotWidth = area.Width / (float)slots;
                int seriesCount = SeriesCollection.Count;
                // Pie and donut charts are drawn as bars, one per element value, unlike
                // dotnetCHARTING, which draws them as pie or donut slices.
                bool pie = Type == ChartType.Pie || Type == ChartType.Pies || Type == ChartType.Donut || Type == ChartType.Donuts;
                for (int s = 0; s < seriesCount; s++)
                {
                    Series series = SeriesCollection[s];
                    SeriesType type = series.type ?? DefaultSeries.Type;
                    bool bars = pie || type == SeriesType.Bar || type == SeriesType.Column || type == SeriesType.ColumnGroup || type == SeriesType.StackedBar;
                    bool hidden = series.DefaultElement.Transparency >= 100;
                    Color seriesColor = series.DefaultElement.Color.IsEmpty ? palette[s % palette.Length] : series.DefaultElement.Color;
                    PointF? last = null;
                    for (int i = 0; i < series.Elements.Count; i++)
                    {
                        Element element = series.Elements[i];
                        float x = byX ? (float)(area.Left + 10 + (element.XValue - xLow) / (xHigh - xLow) * (area.Width - 20))
                                      : area.Left + i * slotWidth + slotWidth / 2;
                        Color color = element.Color.IsEmpty ? seriesColor : element.Color;
                        foreach (SubValue subValue in element.SubValues)
                        {
                            if (!subValue.Line.Visible)
                                continue;
                            using (Pen pen = new Pen(subValue.Line.Color.IsEmpty ? color : subValue.Line.Color, Math.Max(1, subValue.Line.Width)))
                                g.DrawLine(pen, x - slotWidth / 4, toY(subValue.Value), x + slotWidth / 4, toY(subValue.Value));
                        }
                        if (hidden || element.Transparency >= 100)
                            continue;
                        float y = toY(element.YValue);
                        using (SolidBrush brush = new SolidBrush(color))
                        {
                            if (bars)
                            {
                                float barWidth = Math.Max(1f, slotWidth * 0.8f / seriesCount);
                                float left = x - slotWidth * 0.4f + s * barWidth;
                                g.FillRectangle(brush, left, Math.Min(y, zero), barWidth, Math.Abs(zero - y));
                            }
                            else
                            {
                                PointF point = new PointF(x, y);
                                if (last.HasValue)
                                    using (Pen pen = new Pen(color, 2))
                                        g.DrawLine(pen, last.Value, point);
                                else
                                    g.FillEllipse(brush, x - 3, y - 3, 6, 6);
                                last = point;
                            }
                        }
                    }
                }
            }
            return bitmap;
        }

        static IEnumerable<double> Values(Element element)
        {
            yield return element.YValue;
            foreach (SubValue subValue in element.SubValues)
                yield return subValue.Value;
        }
    }
}
