using System;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.DriverCommon.Interfaces.Utilities.Frame
{
    public class FrameRectangular : FrameBase, IFrameRectangular
    {
        private HaVaAngles _upperLeftCorner;
        private HaVaAngles _lowerRightCorner;

        /// <summary>
        /// Initializes a new instance of the FrameRectangular class with the specified veridcal angles limits
        /// </summary>
        /// <param name="verticalLimitMin"></param>
        /// <param name="verticalLimitMax"></param>
        public FrameRectangular(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
           // The vertical minimum comes from the property, while the maximum comes from the
           // argument.
           SetOppositeCorners(new HaVaAngles(0, VerticalLimitMin), new HaVaAngles(2*Math.PI, verticalLimitMax));           
        }

        /// <summary>
        /// Initializes a new instance of the FrameRectangular class that's bounding the FramePolygonalBase
        /// </summary>
        /// <param name="boundedPolygon"></param>
        public FrameRectangular(IFramePolygonal boundedPolygon) : this(boundedPolygon.VerticalLimitMin, boundedPolygon.VerticalLimitMax)
        {
           
        }

        /// <summary>
        /// Initializes a new instance of the FrameRectangular class without parameter.
        /// </summary>
        /// <remarks>This constructor is called by class that inherits this one, and it calls the other constructor with reasonable default values for vertical limits </remarks>
        protected FrameRectangular() : this(0, Math.PI)         
        {
            
        }

        /// <summary>
        /// This property return the type of frame (from the IFrame interface)
        /// </summary>
        public virtual FrameType FrameType {
            get
            {
                return FrameType.Rectangular;
            }
        }

        /// <summary>
        /// Tells if the rectangular frame has valid dimensions.
        /// </summary>
        /// <return>True if the frame is valid</return>
        public bool IsValid
        {
            // A zero span in either direction makes the frame invalid, so the default corners at 0
            // and 2Pi give a horizontal span of 0 and the frame is invalid.
            get { return HorizontalSpan > 0 && VerticalSpan > 0; }
        }


        /// <summary>
        /// Loaction of the upper-left corner (ha_min, va_min) of the frame.
        /// ======================
        /// Exception Safety Guarantee: No Throw
        /// </summary>
        public HaVaAngles UpperLeftCorner {
            get
            {
                return _upperLeftCorner;
            }
        }

        /// <summary>
        /// Loaction of the lower-right corner (ha_max, va_max) of the frame.
        /// ======================
        /// Exception Safety Guarantee: No Throw
        /// </summary>
        public HaVaAngles LowerRightCorner {
            get
            {
                return _lowerRightCorner;
            }
        }

        /// <summary>
        /// The bounding frame of this instance
        /// </summary>
        /// <remarks>the bounding frame of a frame rectangular is itself.  
        /// </remarks>
        public IFrameRectangular BoundingFrame
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Horizontal span of the rectangular frame.
        /// </summary>
        /// <remarks>
        /// This method calculate the difference between each corner horizontal angle, when the angle span reach
        /// a negative number, corrects it to turn in the right direction a 360 degrees minus the absolute difference.
        /// </remarks>
        public double HorizontalSpan
        {
            get
            {
                // Both corners are wrapped first so that the comparison below works on angles
                // within a single turn.
                var ha0 = WrapUpHa(_upperLeftCorner.HorizontalAngle);
                var ha1 = WrapUpHa(_lowerRightCorner.HorizontalAngle);

                double horizontalSpan;

                // The complementary type measures from the lower-right corner back around to the
                // upper-left one, which is the outside of the rectangle.
                if (FrameType != FrameType.Rectangular) // allow horizontal span cross the true north line.
                {
                    if (ha1 > ha0)
                    {
                        ha0 += 2 * Math.PI;
                    }
                    horizontalSpan = ha0 - ha1;
                }
                else
                {
                    // If the wrapped start lies past the end, the end is moved a full turn
                    // forward. For example, 6.0 to 0.5 gives a span of about 0.783.
                    if (ha0 > ha1)
                    {
                        ha1 += 2 * Math.PI;
                    }
                    horizontalSpan = ha1 - ha0;
                }


                return horizontalSpan;
            }
        }

        /// <summary>
        /// Vertical span of the rectangular frame.
        /// ======================
        /// Exception Safety Guarantee: No Throw.
        /// </summary>
        public double VerticalSpan
        {
            get
            {
                // The absolute value makes the span independent of which corner holds the larger
                // vertical angle.
                return Math.Abs(_lowerRightCorner.VerticalAngle - _upperLeftCorner.VerticalAngle);
            }
        }

        /// <summary>
        /// Set two opposite corners to define the corners of the rectangular frame.
        /// </summary>
        /// <param name="upperleft"></param>
        /// <param name="lowerRight"></param>
        public void SetOppositeCorners(HaVaAngles upperleft, HaVaAngles lowerRight)
        {
            // Both corners are validated before any field changes, so a throw leaves the old
            // corners intact.
            EnsureVertexIsValid(upperleft);
            EnsureVertexIsValid(lowerRight);
            EnsureSuccessiveVerticesAreValid( upperleft, lowerRight );
            _upperLeftCorner = new HaVaAngles(upperleft.HorizontalAngle, upperleft.VerticalAngle);
            _lowerRightCorner = new HaVaAngles(lowerRight.HorizontalAngle, lowerRight.VerticalAngle);
        }

        /// <summary>
        /// Returns a boolean indicating equality with another instance.
        /// fattested in the base class are used in the equality.
        /// </summary>
        /// <param name="other"></param>
        /// <returns>Tells if another frame object has an equal frame type and equal corners</returns>
        public override bool Equals(IFrame other)
        {
            if (!base.Equals(other)) return false;
            if (FrameType != other.FrameType) return false;

            var otherRectFrame = other as FrameRectangular;
            if (otherRectFrame == null) return false;

            // Compare that the two rectangular frame have the same corners
            if (!(_upperLeftCorner.Equals(otherRectFrame._upperLeftCorner))) return false;
            if (!(_lowerRightCorner.Equals(otherRectFrame._lowerRightCorner))) return false;

            return true;

        }



        /// <summary>
        /// This method wraps an horizontal angle into [0, 2Pi[ space, without using Modulo operation since it's expensive
        /// </summary>
        /// <param name="horizontalAngle"></param>
        /// <returns></returns>
        static private Double WrapUpHa(Double horizontalAngle)
        {
            double Angle = horizontalAngle;

            // The test is strictly greater than 2Pi, so exactly 2Pi stays 2Pi and is not mapped to
            // 0.
            while (Angle > (2*Math.PI))
            {
                Angle -= (2 * Math.PI);
            }

            while (Angle < 0)
            {
                Angle += (2 * Math.PI);
            }

            return Angle;
        }
    }
}
