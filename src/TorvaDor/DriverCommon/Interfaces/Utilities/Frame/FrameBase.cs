using System;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Base class for frames.
    /// </summary>
    public class FrameBase : IFrameVerticalLimits
    {
        #region Fields

        /// <summary>
        /// Vertical angle start.
        /// </summary>
        private readonly double _verticalLimitMin;

        /// <summary>
        /// Vertical angle end.
        /// </summary>
        private readonly double _verticalLimitMax;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameBase"/> class.
        /// </summary>
        /// <param name="verticalLimitMin">Minimum vertical angle in radian relative to Z axis.</param>
        /// <param name="verticalLimitMax">Maximum vertical angle in radian relative to Z axis.</param>
        public FrameBase(double verticalLimitMin, double verticalLimitMax)
        {
            // Both limits must lie in [0, Pi] measured from the Z axis, and min must not exceed
            // max; equal limits are allowed.
            if (verticalLimitMin < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(verticalLimitMin), "Vertical angle should be bigger than zero radian relative to Z axis.");
            }

            if (verticalLimitMin > Math.PI)
            {
                throw new ArgumentOutOfRangeException(nameof(verticalLimitMin), "Vertical angle should be lower than Pi radians relative to Z axis.");
            }

            if (verticalLimitMax < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(verticalLimitMax), "Vertical angle should be bigger than zero radian relative to Z axis.");
            }

            if (verticalLimitMax > Math.PI)
            {
                throw new ArgumentOutOfRangeException(nameof(verticalLimitMax), "Vertical angle should be lower than Pi radians relative to Z axis.");
            }

            if (verticalLimitMin > verticalLimitMax)
            {
                // The exception names verticalLimitMax, although either argument may be the one
                // that is off.
                throw new ArgumentOutOfRangeException(nameof(verticalLimitMax), "verticalLimitMax should be bigger than verticalLimitMin.");
            }

            _verticalLimitMin = verticalLimitMin;
            _verticalLimitMax = verticalLimitMax;
        }

        #endregion

        #region IFrameVerticalLimits implementation

        /// <inheritdoc />
        public double VerticalLimitMin => _verticalLimitMin;

        /// <inheritdoc />
        public double VerticalLimitMax => _verticalLimitMax;

        #endregion

        #region public methods

        /// <summary>
        /// Check if the given vertex is valid.
        /// </summary>
        /// <param name="vertex">The vertex to check.</param>
        /// <exception cref="ArgumentException">The vertex isn't correct defined as both horizontal and vertical angle should be defined.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Value is out of bounds.</exception>
        public void EnsureVertexIsValid(HaVaAngles vertex)
        {
            // An empty vertex is rejected before any range check reads its angles.
            if (vertex.IsEmpty)
            {
                throw new ArgumentException("vertex must be initialized with horizontal and vertical values");
            }

            if (vertex.HorizontalAngle < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(vertex), "Horizontal angle should be bigger than zero radian relative to Y axis clockwise.");
            }

            // The horizontal angle may go up to 4 Pi, so a polygon can run past 2 Pi and stay
            // continuous; for example 350 degrees followed by 370 degrees.
            if (vertex.HorizontalAngle > 4 * Math.PI)
            {
                throw new ArgumentOutOfRangeException(nameof(vertex), "Horizontal angle should be lower than 4Pi radians relative to Y axis clockwise.");
            }

            if (vertex.VerticalAngle < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(vertex), "Vertical angle should be bigger than zero radian relative to Z axis.");
            }

            if (vertex.VerticalAngle > Math.PI)
            {
                throw new ArgumentOutOfRangeException(nameof(vertex), "Vertical angle should be lower than Pi radians relative to Z axis.");
            }

            // Beyond the absolute [0, Pi] range, the vertex must also lie inside this frame's own
            // vertical limits.
            if (vertex.VerticalAngle < _verticalLimitMin)
            {
                throw new ArgumentOutOfRangeException(nameof(vertex), "At least one of the vertices vertical angle is lower than the minimal value.");
            }

            if (vertex.VerticalAngle > _verticalLimitMax)
            {
                throw new ArgumentOutOfRangeException(nameof(vertex), "At least one of the vertices vertical angle is greater than the maximal value.");
            }
        }

        /// <summary>
        /// Check if the given vertices are valid and can be given to a line.
        /// </summary>
        /// <param name="v1">First vertex.</param>
        /// <param name="v2">Second vertex.</param>
        /// <exception cref="ArgumentException">One of the vertices isn't correct defined as both horizontal and vertical angle should be defined.</exception>
        /// <exception cref="ArgumentOutOfRangeException">Difference between horizontal angle should be lower than 2Pi.</exception>
        public void EnsureSuccessiveVerticesAreValid(HaVaAngles v1, HaVaAngles v2)
        {
            if (v1.IsEmpty || v2.IsEmpty)
            {
                throw new ArgumentException("vertices must be initialized with horizontal and vertical values.");
            }

            // Only the horizontal difference between neighbouring vertices is checked, with no
            // wrap-around; going from 6.0 to 0.1 rad counts as a span of 5.9, not about 0.38.
            if (Math.Abs(v1.HorizontalAngle - v2.HorizontalAngle) > 2 * Math.PI)
            {
                throw new ArgumentOutOfRangeException(nameof(v1), "At least one of the edge has an horizontal span greater than 2Pi, retrieve or add 2Pi to a part of the polygon to avoid this situation.");
            }
        }

        #endregion

        #region IEquatable<TorvaDor.Interfaces.Utilities.Frame.IFrame> implementation

        /// <inheritdoc />
        public virtual bool Equals(IFrame other)
        {
            if (other is null)
            {
                return false;
            }

            // Only the vertical limits are compared here, so frames of different kinds with the
            // same limits count as equal unless a subclass also checks FrameType.
            if (!(other is IFrameVerticalLimits otherFrame))
            {
                return false;
            }

            // A tolerance of double.Epsilon amounts to exact equality, so limits that differ only
            // by rounding compare unequal.
            if (Math.Abs(VerticalLimitMin - otherFrame.VerticalLimitMin) > double.Epsilon)
            {
                return false;
            }

            if (Math.Abs(VerticalLimitMax - otherFrame.VerticalLimitMax) > double.Epsilon)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
