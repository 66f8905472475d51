// Stand-in for the commercial charting component: draws plain charts only. The enumerations hold
// the values the pages name.
namespace dotnetCHARTING.WinForms
{
    public enum ChartType { Combo, Pie, Pies, Donut, Donuts }
    public enum SeriesType { Line, Bar, Column, ColumnGroup, AreaLine, Marker, Pie, Spline, StackedAreaSpline, StackedBar, Gauge, PolarDataLine }
    public enum ImageFormat { Png, PNG = Png }
    public enum PieLabelMode { Outside }
    public enum ShadingEffectMode { None, Zero, One, Two, Three, Sharp, Style01, CursorBottom }
    public enum BoxCorner { Default, Square, Rounded, SquareCorner }
    public enum TitleBoxPosition { Full, FullTop, FullTopPadding, FullWidth, FullWithLegend, FullWithin, FullChartWithPadding, Left, Top, TopMiddle, BottomOutsideChart }
    public enum LegendBoxPosition { Bottom, BottomLeft, BottomMiddle, BottomMiddleHorizontal, BottomRight, FullRight, Right, TopMiddle }
    public enum Scale { Normal }
    public enum ElementMarkerType { Round, Star, Cylinder }
    public enum ShapeType { Line, Marker, FilledRectangle, Silhouette_Man }
    public enum ChartAreaLayoutMode { DialScreen180, Maximum, Percentage }
    public enum BackgroundMode { Color, PatternFill }
    public enum SubValueType { VerticalLine }
    public enum Calculation { Trend }
}
