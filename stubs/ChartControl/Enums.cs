// Stand-in for the chart control that hosts the library: the enumerations src/ names, with only
// the members it names (dash and hatch styles share their names with System.Drawing's).
namespace Dundas.Charting.WinControl
{
    public enum AxisName { X, Y, X2, Y2 }

    public enum AxisType { Primary, Secondary }

    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public enum GradientType { None, LeftRight, TopBottom, HorizontalCenter, VerticalCenter, DiagonalLeft, DiagonalRight }

    public enum ChartHatchStyle { None, BackwardDiagonal, Cross, DiagonalCross, ForwardDiagonal, Horizontal, Vertical }

    public enum LegendImageStyle { Rectangle, Line }

    public enum PointsSortOrder { Ascending, Descending }

    public enum SeriesChartType { Area, Bar, FastLine, Line, Spline, SplineArea }

    public enum MarkerStyle { None, Circle }

    public enum ChartValueTypes { DateTime, Double, String }

    public enum ChartCommandType { SelectType, SelectTypeStrip, SelectChartTypeCommand, SelectChartType, SeriesSecondYScale }

    public enum ChartImageFormat { Png }

    public enum AreaAlignType { All }

    public enum AreaAlignOrientation { Horizontal }

    public enum ChartImageWrapMode { Scaled }

    public enum ChartImageAlign { Center }
}
