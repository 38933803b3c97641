/*
 * Builds a ring frame of type RingF360 bounded by two vertical angles. The constructor used
 * decides whether a panorama capture parameter frame or a scan parameter supplies the frame.
 * CreateFrame requires both angles to be non-NaN and normalizes each one with BrimetoFrameHelper.
 * It then checks them against the frame's vertical limits, stores them as the start and stop
 * vertical angles, and rejects a vertical span over π.
 */
using System;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    public sealed class BrimetoRingFrame : IRingFrame
    {
        public FrameType FrameType { get { return FrameType.Ring; } }

        /// <inheritdoc />
        public Angle UpperVerticalAngle
        {
            get { return _upperVerticalAngle; }
            // Unlike the rectangular frame's corners, the value is stored as given, so assigning
            // NaN leaves the ring unbuildable.
            set { _upperVerticalAngle = value; }
        }

        /// <inheritdoc />
        public Angle LowerVerticalAngle
        {
            get { return _lowerVerticalAngle; }
            set { _lowerVerticalAngle = value; }
        }

        /// <summary>
        /// Both bounds start as NaN, so CreateFrame throws until both have been set.
        /// </summary>
        private Angle _upperVerticalAngle = Angle.NaN;
        private Angle _lowerVerticalAngle = Angle.NaN;

        private ICaptureParameterFrame _panoramaFrame;
        private IScanParameter _scanParameter;

        /// <summary>
        /// Hide the default constructor from other components.
        /// </summary>
        private BrimetoRingFrame() { }

        internal BrimetoRingFrame(ICaptureParameterFrame panoramaFrame)
        {
            _panoramaFrame = panoramaFrame;
        }
        
        internal BrimetoRingFrame(IScanParameter scanParameter)
        {
            _scanParameter = scanParameter;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~BrimetoRingFrame()
        {
            _panoramaFrame = null;
            _scanParameter = null;
        }

        internal TorvaDor.Interfaces.Utilities.Frame.IFrame CreateFrame()
        {
            // Both angles must be real numbers before the source is asked for a frame. Otherwise
            // control falls through to the throw at the end.
            if (!Angle.IsNaN(UpperVerticalAngle) && !Angle.IsNaN(LowerVerticalAngle))
            {
                IFrameRing frame = null;

                if (_panoramaFrame != null)
                {
                    frame = _panoramaFrame.CreateFrame(TorvaDor.Interfaces.Utilities.Types.FrameType.RingF360) as IFrameRing;
                }
                else if (_scanParameter != null)
                {
                    frame = _scanParameter.CreateScanFrame(TorvaDor.Interfaces.Utilities.Types.FrameType.RingF360) as IFrameRing;
                }

                // Only the normalized values are checked and stored; the raw property values are
                // left unchanged.
                var ua = BrimetoFrameHelper.NormalizeVerticalAngle(UpperVerticalAngle.Comp);
                var la = BrimetoFrameHelper.NormalizeVerticalAngle(LowerVerticalAngle.Comp);

                if (ua < frame.VerticalLimitMin || ua > frame.VerticalLimitMax
                 || la < frame.VerticalLimitMin || la > frame.VerticalLimitMax)
                {
                    throw new ArgumentOutOfRangeException(
                        "VerticalLimit",
                        $"Vertical angle is less than {frame.VerticalLimitMin} or bigger than {frame.VerticalLimitMax}");
                }

                // The upper angle becomes the start and the lower angle becomes the stop. The two
                // are not reordered here.
                frame.StartVerticalAngle = ua;
                frame.StopVerticalAngle  = la;

                // The span is read after both angles are assigned, so a span over π is detected
                // only after the frame has been updated.
                if (frame.VerticalSpan > Math.PI)
                {
                    throw new ArgumentOutOfRangeException("VerticalSpan", "Vertical span is bigger than Pi");
                }

                return frame;
            }

            // This is reached only when at least one bound is NaN.
            throw new ArgumentOutOfRangeException("UpperVerticalAngle|LowerVerticalAngle", "The parameter is not allowed NaN.");
        }
    }
}
