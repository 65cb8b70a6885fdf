using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.ChartTypes;
using System.Security.Permissions;

namespace Dundas.Extensions
{
    /// <summary>
    /// The ICustomChartType interface defines the methods and properties that 
    /// a developer would implement in order to create a DundasChart custom 
    /// chart type.
    /// </summary>
    public interface ICustomChartType : IChartType
    {
        /// <summary>
        /// RegisterCustomChartType allows for the registration of custom 
        ///chart types for a particular DundasChart control.
        /// </summary>
        /// <param name="chart">The chart to register the type with</param>
        void RegisterCustomChartType(Chart chart);
    }

    /// <summary>
    /// Deinfes the attributes for the contour plot.
    /// </summary>
    public enum ContourCustomAttributes
    {
        /// <summary>
        /// Defines if the contour is closed or not.
        /// </summary>
        ContourLineClosed,
        /// <summary>
        /// Defines the center point of the contour plot.
        /// </summary>
        ContourCentrePoint,
        /// <summary>
        /// Defines the tension of the contour curve, from 0 to 2.
        /// </summary>
        ContourTension
    }

    /// <summary>
    /// Defines the names of drawing attributes set on a series or a data point.
    /// </summary>
    public enum DrawingAttributeNames
    {
        /// <summary>
        /// Defines if an empty point is drawn at zero instead of between its neighbours.
        /// </summary>
        EmptyPointBasedOnYZero
    }

    /// <summary>
    /// Defines how the cycle plot is drawn; starting at either 12:00 AM (Midnight)
    /// or 1 January (1 Jan) of each year.
    /// </summary>
    public enum CyclePlotBase
    {
        /// <summary>
        /// One day is added to the previous day.
        /// </summary>
        DayBase,
        /// <summary>
        /// One month is added to the previous month.
        /// </summary>
        MonthBase
    }

    /// <summary>
    /// The members take the implicit values 0 to 3, in clockwise order starting at Up. Reordering
    /// them or inserting a member changes the value of any Direction that is stored or cast as an
    /// integer.
    /// </summary>
    internal enum Direction
    {
        /// <summary>
        /// Up is the value of a Direction that was never assigned, since it is zero.
        /// </summary>
        Up,
        Right,
        Down,
        Left
    }

    /// <summary>
    /// Defines how axis-to-text alignment is aligned.
    /// </summary>
    public enum TextAlignment
    {
        /// <summary>
        /// The text is left aligned.
        /// </summary>
        Left,
        /// <summary>
        /// The text is center aligned.
        /// </summary>
        Center,
        /// <summary>
        /// The text is right aligned.
        /// </summary>
        Right
    }

    /// <summary>
    /// Defines how the Threshold overlay is placed in relation to the existing
    /// data.
    /// </summary>
    public enum ThresholdOverlayLocation
    {
        /// <summary>
        /// The Threshold overlay is located above the existing data.
        /// </summary>
        Above,
        /// <summary>
        /// The Threshold overlay is located below the existing data.
        /// </summary>
        Below
    }

    /// <summary>
    /// The four diagonal members run clockwise from Southeast, with East and West after them. Their
    /// implicit values 0 to 5 shift if members are reordered or inserted.
    /// </summary>
    public enum Quadrant
    {
        /// <summary>
        /// Southeast is the value of a Quadrant that was never assigned, since it is zero.
        /// </summary>
        Southeast,
        Southwest,
        Northwest,   
        Northeast,
        East,
        West
    }

    /// <summary>
    /// Defines how the Pareto Plot sorts the data.
    /// </summary>
    public enum SortOrderType
    {
        /// <summary>
        /// The data is sorted in a descending order.
        /// </summary>
        Descending,
        /// <summary>
        /// The data is sorted in a ascending order.
        /// </summary>
        Ascending,
        /// <summary>
        /// The data is sorted in a descending order, where the last value is in 
        /// the middle of the sequence.
        /// </summary>
        SpiralDescending,
        /// <summary>
        /// The data is sorted in an ascending order, where the last value is in 
        /// the middle of the sequence.
        /// </summary>
        SpiralAscending
    }
}
