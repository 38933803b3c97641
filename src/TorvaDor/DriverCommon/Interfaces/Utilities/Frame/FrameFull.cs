using System;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Definition of a vertical limited frame.
    /// </summary>
    public class FrameFull : FrameBase, IFrameFull
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameFull"/> class.
        /// </summary>
        /// <param name="min">Minimum vertical angle in radian relative to Z axis.</param>
        /// <param name="max">Maximum vertical angle in radian relative to Z axis.</param>
        public FrameFull(double min, double max) : base(min, max)
        {
        }

        #endregion

        #region IFrame implementation

        /// <inheritdoc />
        public FrameType FrameType => FrameType.Full;

        /// <inheritdoc />
        public override bool Equals(IFrame other)
        {
            if (!base.Equals(other))
            {
                return false;
            }

            // FrameType is compared on top of the base check, so a full frame never equals another
            // kind that has the same limits.
            return FrameType == other.FrameType;
        }

        #endregion

        #region IFrameBounds implementation

        /// <inheritdoc />
        public IFrameRectangular BoundingFrame
        {
            get
            {
                FrameRectangular boudingBox = new FrameRectangular(VerticalLimitMin, VerticalLimitMax);
                // The bounding box covers a full turn, 0 to 2 Pi, across the whole vertical range.
                boudingBox.SetOppositeCorners(new HaVaAngles(0.0, VerticalLimitMin), new HaVaAngles(2 * Math.PI, VerticalLimitMax));
                return boudingBox;
            }
        }

        /// <inheritdoc />
        public double HorizontalSpan => 2 * Math.PI;

        /// <inheritdoc />
        public double VerticalSpan => VerticalLimitMax - VerticalLimitMin;

        #endregion
    }
}
