using System;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.DriverCommon.Interfaces.Utilities.Frame
{
    /// <inheritdoc cref="FrameBase"/>
    /// <inheritdoc cref="IFrameDome"/>
    public class FrameDome : FrameBase, IFrameDome
    {
        #region Fields

        /// <summary>
        /// Vertical angle.
        /// </summary>
        private double _verticalAngle;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameDome"/> class.
        /// </summary>
        /// <param name="verticalLimitMin">Minimum vertical angle in radian relative to Z axis.</param>
        /// <param name="verticalLimitMax">Maximum vertical angle in radian relative to Z axis.</param>
        public FrameDome(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
            // The default is the midpoint of the range; limits 0.2 and 1.0
            // give 0.6.
            VerticalAngle = (verticalLimitMin + verticalLimitMax) / 2.0;
        }

        #endregion

        #region IFrame

        /// <inheritdoc />
        public FrameType FrameType => FrameType.Half;

        #endregion

        #region IFrameDome implementation

        /// <inheritdoc />
        public double VerticalAngle
        {
            get => _verticalAngle;

            set => _verticalAngle = value;
        }

        #endregion

        #region IFrameBounds implementation

        /// <inheritdoc />
        public IFrameRectangular BoundingFrame
        {
            // A new bounding frame is built on every read, so HorizontalSpan and VerticalSpan each
            // build one too.
            get
            {
                FrameRectangular boundingBox = new FrameRectangular(VerticalLimitMin, VerticalLimitMax);
                // The box spans a full turn horizontally and runs vertically from VerticalLimitMin
                // to VerticalAngle, not to VerticalLimitMax.
                boundingBox.SetOppositeCorners(new HaVaAngles(0.0, VerticalLimitMin), new HaVaAngles(2 * Math.PI, VerticalAngle));
                return boundingBox;
            }
        }

        /// <inheritdoc />
        public double HorizontalSpan => BoundingFrame.HorizontalSpan;

        /// <inheritdoc />
        public double VerticalSpan => BoundingFrame.VerticalSpan;

        #endregion
    }
}
