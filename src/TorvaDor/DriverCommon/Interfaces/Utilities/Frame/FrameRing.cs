using System;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;


namespace TorvaDor.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// Defines a ring-shaped frame with a start/stop offset constraint around the vertical axis
    /// </summary>
    public class FrameRing : FrameBase, IFrameRing
    {
        private double _startVerticalAngle;
        private double _stopVerticalAngle;

        /// <summary>
        /// The vertical limits passed to the base are also used as the initial start and stop
        /// angles of the ring.
        /// </summary>
        public FrameRing(double min, double max) : base(min, max)
        {
            StartVerticalAngle = min;
            StopVerticalAngle = max;
        }

        public FrameType FrameType
        {
            get { return FrameType.RingAroundTheVerticalAxis; }
        }       

        /// <summary>
        /// Overrides the base class function to check if the frame type is FrameRing
        /// Assumes the other parameters are equals from the initialisation of the object
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public override bool Equals(IFrame other)
        {
            if (!base.Equals(other)) return false;
            // Only the base members and the frame type are compared; the start and stop angles are
            // not part of equality.
            return(FrameType == other.FrameType);
        }

        public IFrameRectangular BoundingFrame
        {
            get
            {
                var boundingFrame = new FrameRectangular(VerticalLimitMin, VerticalLimitMax);
                // The bound always spans the full horizontal circle and is vertically limited by
                // the start and stop angles.
                boundingFrame.SetOppositeCorners(new HaVaAngles(0, StartVerticalAngle), new HaVaAngles(2 * Math.PI,StopVerticalAngle));
                return boundingFrame;
            }
        }

        public double HorizontalSpan
        {
            // A new bounding rectangle is created each time this is read.
            get { return BoundingFrame.HorizontalSpan; }
        }

        public double VerticalSpan
        {
            get { return BoundingFrame.VerticalSpan; }
        }

        public double StartVerticalAngle {
            get { return _startVerticalAngle; }
            set 
            {
               // No range check is applied here; the value is validated only when BoundingFrame
               // sets the corners.
               _startVerticalAngle = value;
            }
        }

        public double StopVerticalAngle
        {
            get { return _stopVerticalAngle; }
            set 
            {
                _stopVerticalAngle = value;
            }
        }
    }
}
