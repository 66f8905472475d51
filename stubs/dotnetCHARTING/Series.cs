// Stand-in for the commercial charting component: draws plain charts only. Series, elements,
// sub values and the collections that hold them.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace dotnetCHARTING.WinForms
{
    public class Element
    {
        public Element()
        {
            Marker = new Marker();
            SmartLabel = new SmartLabel();
            SubValues = new List<SubValue>();
        }

        public string Name { get; set; }
        public double YValue { get; set; }
        public double XValue { get; set; }
        public Color Color { get; set; }
        public bool ShowValue { get; set; }
        /// <summary>0 opaque ... 100 invisible.</summary>
        public int Transparency { get; set; }
        public ShapeType ShapeType { get; set; }
        public Marker Marker { get; private set; }
        public SmartLabel SmartLabel { get; private set; }
        public List<SubValue> SubValues { get; private set; }
    }

    /// <summary>A further value of an element, drawn as a short mark at its value.</summary>
    public class SubValue
    {
        public SubValue()
        {
            Line = new Line { Visible = true };
        }

        public static SubValue FromValue(double value)
        {
            return new SubValue { Value = value };
        }

        public double Value { get; set; }
        public SubValueType Type { get; set; }
        public Line Line { get; private set; }
    }

    public class Series
    {
        internal SeriesType? type;

        public Series()
        {
            Elements = new List<Element>();
            DefaultElement = new Element();
            Line = new Line();
            GaugeBorderBox = new Box();
        }

        public string Name { get; set; }
        /// <summary>Unset, the chart's DefaultSeries.Type is drawn.</summary>
        public SeriesType Type { get { return type ?? SeriesType.Line; } set { type = value; } }
        public List<Element> Elements { get; private set; }
        public Element DefaultElement { get; private set; }
        /// <summary>The settings every element of the series takes.</summary>
        public Element Element { get { return DefaultElement; } }
        public Line Line { get; private set; }
        public Box GaugeBorderBox { get; private set; }

        public Element this[int index]
        {
            get { return Elements[index]; }
        }
    }

    public class SeriesCollection : List<Series>
    {
        public void Add(SeriesCollection seriesCollection)
        {
            AddRange(seriesCollection);
        }

        /// <summary>Trend: the least-squares line through the (XValue, YValue) points of every
        /// element of the collection, given at the smallest and the largest x.</summary>
        public Series Calculate(string name, Calculation calculation)
        {
            Series result = new Series { Name = name, Type = SeriesType.Line };
            List<Element> points = this.SelectMany(series => series.Elements).ToList();
            if (points.Count == 0)
                return result;
            double n = points.Count;
            double sumX = points.Sum(e => e.XValue), sumY = points.Sum(e => e.YValue);
            double sumXX = points.Sum(e => e.XValue * e.XValue), sumXY = points.Sum(e => e.XValue * e.YValue);
            double divisor = n * sumXX - sumX * sumX;
            double slope = divisor == 0 ? 0 : (n * sumXY - sumX * sumY) / divisor;
            double offset = (sumY - slope * sumX) / n;
            foreach (double x in new[] { points.Min(e => e.XValue), points.Max(e => e.XValue) }.Distinct())
                result.Elements.Add(new Element { XValue = x, YValue = offset + slope * x });
            return result;
        }
    }
}
