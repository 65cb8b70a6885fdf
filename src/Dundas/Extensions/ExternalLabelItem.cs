using System;
using System.Drawing;

namespace Dundas.Extensions
{
    /// <summary>
    /// ExternalLabelItem class stores external label information.
    /// </summary>
    public class ExternalLabelItem : IComparable
    {
        #region Fields

        private int _dataPointIndex;
        private PointF _sliceEdge;
        private float _angle;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="angle">Label position angle.</param>
        /// <param name="index">Data point index.</param>
        /// <param name="sliceEdge">Slice edge.</param>
        public ExternalLabelItem(
            float angle,
            int index,
            PointF sliceEdge
            )
        {
            this.Angle = angle;
            this.DataPointIndex = index;
            this.SliceEdge = sliceEdge;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a data point index.
        /// </summary>
        public int DataPointIndex
        {
            get
            {
                return this._dataPointIndex;
            }
            set
            {
                this._dataPointIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets a slice edge position.
        /// </summary>
        public PointF SliceEdge
        {
            get
            {
                return this._sliceEdge;
            }
            set
            {
                this._sliceEdge = value;
            }
        }

        /// <summary>
        /// Gets or sets an angle (in degrees).
        /// </summary>
        public float Angle
        {
            get
            {
                return this._angle;
            }
            set
            {
                this._angle = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Compares the external label position.
        /// </summary>
        /// <param name="obj">Another ExternalLabelItem object.</param>
        /// <returns>-1 if this position is less than other, 0 if equal, 1 if greater.</returns>
        public int CompareTo(object obj)
        {
            // Only another ExternalLabelItem can be compared; a null or any other type falls
            // through to the exception below.
            if (obj is ExternalLabelItem)
            {
                ExternalLabelItem other = (ExternalLabelItem)obj;

                // Work on copies so normalizing never changes the stored Angle values.
                float otherAngle = other.Angle;
                float thisAngle = this.Angle;

                // Normalize the angles in the range [0-360].
                while (thisAngle >= 360)
                {
                    // Subtract whole turns until the angle is below 360, e.g. 725 becomes 5.
                    // Negative angles are left as they are, so -30 sorts before 0.
                    thisAngle = thisAngle - 360;
                }
                while (otherAngle >= 360)
                {
                    otherAngle = otherAngle - 360;
                }

                // Compare angles.
                int res = thisAngle.CompareTo(otherAngle);
                // The angles match only after normalizing, or they were already equal.
                if (res == 0)
                {
                    // Angles equal once normalized but with different raw angles: the larger raw
                    // angle sorts first, e.g. this 10 and other 370: this item sorts after the
                    // other.
                    if (other.Angle != this.Angle)
                    {
                        return other.Angle.CompareTo(this.Angle);
                    }

                    // If angles are equal in this case, position doesn't matter but need to return something so 
                    // comparison of slice index will suffice.
                    return this.DataPointIndex.CompareTo(other.DataPointIndex);
                }

                // Items with different normalized angles sort by that angle alone, regardless of
                // item index.
                return res;
            }

            // Sorting a list that holds any other item type fails with this exception.
            throw new ArgumentException("Other object must be a position");
        }

        #endregion
    }
}
