using System.Drawing;
using Dundas.Charting.WinControl;

namespace Dundas.Extensions
{
    /// <summary>
    /// Brush tool to edit the area chart style attributes.
    /// </summary>
    public class AreaStyle
    {
            /// <summary>
            /// The only constructor assigns every field, so these Color.Empty defaults last only
            /// until it runs.
            /// </summary>
            private Color m_BackGradientEndColor = Color.Empty;
            private Color m_AreaColor = Color.Empty;
            private Dundas.Charting.WinControl.GradientType m_BackGradientType;

            /// <summary>
            /// Initializes a new instance of the AreaStyle class.
            /// </summary>
            /// <param name="color">The area color.</param>
            /// <param name="backGradientEndColor">The end color of the 
            /// background.</param>
            /// <param name="backGradientType">The gradient type of the 
            /// background.</param>
            public AreaStyle(Color color, Color backGradientEndColor, Dundas.Charting.WinControl.GradientType backGradientType)
            {
                // Setting the property here and setting the fields directly below have the same
                // effect, because each setter only stores its value.
                Color = color;
                m_BackGradientEndColor = backGradientEndColor;
                m_BackGradientType = backGradientType;
            }

            /// <summary>
            /// Gets and sets the area color.
            /// </summary>
            public Color Color
            {
                get
                {
                    return m_AreaColor;
                }
                // No check is made, so Color.Empty or any other color is stored as given.
                set
                {
                    m_AreaColor = value;
                }
            }
            /// <summary>
            /// Gets and sets the end color of the background.
            /// </summary>
            public Color BackGradientEndColor
            {
                get
                {
                    return m_BackGradientEndColor;
                }
                set
                {
                    m_BackGradientEndColor = value;
                }
            }
            /// <summary>
            /// Gets and sets the gradient type of the background.
            /// </summary>
            public Dundas.Charting.WinControl.GradientType BackGradientType
            {
                get
                {
                    return m_BackGradientType;
                }
                set
                {
                    m_BackGradientType = value;
                }
            }
    }
}
