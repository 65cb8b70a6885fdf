using System.Drawing;
using Dundas.Charting.WinControl;
namespace Dundas.Extensions
{
    /// <summary>
    /// Brush tool to edit the line chart style attributes.
    /// </summary>
    public class LineStyle
    {
        /// <summary>
        /// Until the constructor assigns it, this holds the ChartDashStyle member whose value is
        /// zero.
        /// </summary>
        private ChartDashStyle m_LineStyle;
        private Color m_LineColor = Color.Empty;
        /// <summary>
        /// The constructor always sets Width, so this default of 1 is replaced at once.
        /// </summary>
        private int m_LineWidth = 1;
        
        /// <summary>
        /// Initializes a new instance of the LineStyle class.
        /// </summary>
        /// <param name="color">The line color.</param>
        /// <param name="width">The line width.</param>
        /// <param name="style">The line style.</param>
        public LineStyle(Color color, int width, ChartDashStyle style)
        {
            Color = color;
            Width = width;
            Style = style;
        }

        /// <summary>
        /// Gets and sets the line color.
        /// </summary>
        public Color Color
        {
            get
            {
                return m_LineColor;
            }
            set
            {
                m_LineColor = value;
            }
        }

        /// <summary>
        /// Gets and sets the line width.
        /// </summary>
        public int Width
        {   
            get
            {
                return m_LineWidth;
            }
            // No range check is made, so a width of zero or below is stored as given.
            set
            {
                m_LineWidth = value;
            }
        }

        /// <summary>
        /// Gets and sets the line style.
        /// </summary>
        public ChartDashStyle Style
        {
            get
            {
                return m_LineStyle;
            }
            set
            {
                m_LineStyle = value;
            }
        }
    }
}
