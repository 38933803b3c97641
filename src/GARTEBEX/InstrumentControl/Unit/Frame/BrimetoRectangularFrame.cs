/*
 * Builds a rectangular capture or scan frame from two corner angles. The constructor used decides
 * the source: a panorama capture parameter frame or a scan parameter. Callers set StartAngle,
 * EndAngle and IsCounterClockwise, then call CreateFrame. CreateFrame asks the source for a
 * rectangular frame, orders the corners, normalizes them through BrimetoFrameHelper, checks them
 * against the frame's vertical limits, sets the corners and then checks both spans. Angles that
 * are unset or assigned null hold NaN, which makes CreateFrame throw.
 */
using System;
using TorvaDor;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    public sealed class BrimetoRectangularFrame : IRectangularFrame
    {
        public FrameType FrameType { get { return FrameType.Rectangular; } }

        /// <inheritdoc />
        public DataStore.Computation.Data.Angles StartAngle
        {
            get { return _startAngle; }
            // A null value becomes a NaN pair, so the getter never returns null and the NaN check
            // in CreateFrame rejects the unset corner.
            set { _startAngle = value ?? new DataStore.Computation.Data.Angles(Angle.NaN, Angle.NaN); }
        }

        /// <inheritdoc />
        public DataStore.Computation.Data.Angles EndAngle
        {
            get { return _endAngle; }
            set { _endAngle = value ?? new DataStore.Computation.Data.Angles(Angle.NaN, Angle.NaN); }
        }

        /// <inheritdoc />
        public bool IsCounterClockwise { get; set; }

        /// <summary>
        /// Both corners start as NaN pairs, so CreateFrame throws unless a caller has set both of
        /// them.
        /// </summary>
        private DataStore.Computation.Data.Angles _startAngle = new DataStore.Computation.Data.Angles(Angle.NaN, Angle.NaN);
        private DataStore.Computation.Data.Angles _endAngle = new DataStore.Computation.Data.Angles(Angle.NaN, Angle.NaN);

        /// <summary>
        /// Each internal constructor sets only one of these two sources, and CreateFrame checks the
        /// panorama frame first.
        /// </summary>
        private ICaptureParameterFrame _panoramaFrame;
        private IScanParameter _scanParameter;

        /// <summary>
        /// Hide the default constructor from other components.
        /// </summary>
        private BrimetoRectangularFrame() { }

        internal BrimetoRectangularFrame(ICaptureParameterFrame panoramaFrame)
        {
            _panoramaFrame       = panoramaFrame;
        }

        internal BrimetoRectangularFrame(IScanParameter scanParameter)
        {
            _scanParameter       = scanParameter;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~BrimetoRectangularFrame()
        {
            _startAngle   = null;
            _endAngle     = null;
            _panoramaFrame = null;
            _scanParameter  = null;
        }

        internal IFrameRectangular CreateFrame()
        {
            IFrameRectangular frame = null;

            if (_panoramaFrame != null)
            {
                frame = _panoramaFrame.CreateFrame(TorvaDor.Interfaces.Utilities.Types.FrameType.Rectangular) as IFrameRectangular;
            }
            else if (_scanParameter != null)
            {
                frame = _scanParameter.CreateScanFrame(TorvaDor.Interfaces.Utilities.Types.FrameType.Rectangular) as IFrameRectangular;
            }

            // This check runs after the source has created the frame, so a NaN corner throws only
            // after that call.
            if (Angle.IsNaN(StartAngle.HorizontalAngle) || Angle.IsNaN(StartAngle.VerticalAngle) ||
                Angle.IsNaN(EndAngle.HorizontalAngle) || Angle.IsNaN(EndAngle.VerticalAngle))
            {
                throw new ArgumentOutOfRangeException("StartAngle|EndAngle", "The parameter is not allowed NaN.");
            }

            // The start corner always takes the lower vertical angle and the end corner the higher
            // one. For example, a start vertical of 1.2 and an end vertical of 0.8 give min 0.8
            // and max 1.2.
            Angle minVertical = StartAngle.VerticalAngle > EndAngle.VerticalAngle ? EndAngle.VerticalAngle   : StartAngle.VerticalAngle;
            Angle maxVertical = StartAngle.VerticalAngle > EndAngle.VerticalAngle ? StartAngle.VerticalAngle : EndAngle.VerticalAngle;

            // Counterclockwise swaps only the horizontal angles. With a start horizontal of 0.5
            // and an end horizontal of 2.0, the start corner becomes (2.0, min) and the end corner
            // becomes (0.5, max).
            var startAngle = IsCounterClockwise
                         ? new HaVaAngles(EndAngle.HorizontalAngle.Comp, minVertical.Comp)
                         : new HaVaAngles(StartAngle.HorizontalAngle.Comp, minVertical.Comp);

            var endAngle = IsCounterClockwise
                         ? new HaVaAngles(StartAngle.HorizontalAngle.Comp, maxVertical.Comp)
                         : new HaVaAngles(EndAngle.HorizontalAngle.Comp, maxVertical.Comp);

            startAngle = BrimetoFrameHelper.NormalizeAngles(startAngle);
            endAngle   = BrimetoFrameHelper.NormalizeAngles(endAngle);

            // The limit test uses the normalized angles, not the raw ones, against the limits of
            // the frame the source supplied.
            if (startAngle.VerticalAngle < frame.VerticalLimitMin || startAngle.VerticalAngle > frame.VerticalLimitMax
             || endAngle.VerticalAngle   < frame.VerticalLimitMin || endAngle.VerticalAngle > frame.VerticalLimitMax)
            {
                throw new ArgumentOutOfRangeException(
                    "VerticalLimit",
                    $"Vertical angle is less than {frame.VerticalLimitMin} or bigger than {frame.VerticalLimitMax}");
            }

            // The spans are read from the frame after this call, so the span checks must come
            // after setting the corners.
            frame.SetOppositeCorners(startAngle, endAngle);

            // A horizontal span over 2π is rejected, after the corners have already been written
            // to the frame.
            if (frame.HorizontalSpan > 2 * Math.PI)
            {
                throw new ArgumentOutOfRangeException("HorizontalSpan", "Horizontal span is bigger than 2Pi");
            }

            if (frame.VerticalSpan > Math.PI)
            {
                throw new ArgumentOutOfRangeException("VerticalSpan", "Vertical span is bigger than Pi");
            }

            return frame;
        }
    }
}
