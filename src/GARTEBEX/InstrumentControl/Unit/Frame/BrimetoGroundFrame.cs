using System;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    /// <summary>
    /// Ground capture region: the full circle from a vertical angle down to the lowest vertical
    /// angle the instrument reaches, built as an SDK ring frame for either panorama capture or
    /// scanning.
    /// </summary>
    public sealed class BrimetoGroundFrame : IGroundFrame
    {
        public FrameType FrameType { get { return FrameType.Ground; } }

        public Angle VerticalAngle { get; set; } = Angle.NaN;

        private ICaptureParameterFrame _panoramaFrame;
        private IScanParameter _scanParameter;

        private BrimetoGroundFrame() { }

        internal BrimetoGroundFrame(ICaptureParameterFrame panoramaFrame)
        {
            _panoramaFrame = panoramaFrame;
        }

        internal BrimetoGroundFrame(IScanParameter scanParameter)
        {
            _scanParameter = scanParameter;
        }

        internal IFrameRing CreateFrame()
        {
            if (Angle.IsNaN(VerticalAngle))
            {
                throw new ArgumentOutOfRangeException(nameof(VerticalAngle), "The parameter is not allowed NaN.");
            }

            IFrameRing frame = null;

            if (_panoramaFrame != null)
            {
                frame = _panoramaFrame.CreateFrame(TorvaDor.Interfaces.Utilities.Types.FrameType.RingF360) as IFrameRing;
            }
            else if (_scanParameter != null)
            {
                frame = _scanParameter.CreateScanFrame(TorvaDor.Interfaces.Utilities.Types.FrameType.RingF360) as IFrameRing;
            }

            var va = BrimetoFrameHelper.NormalizeVerticalAngle(VerticalAngle.Comp);

            if (va < frame.VerticalLimitMin || va > frame.VerticalLimitMax)
            {
                throw new ArgumentOutOfRangeException(
                    "VerticalLimit",
                    $"Vertical angle is less than {frame.VerticalLimitMin} or bigger than {frame.VerticalLimitMax}");
            }

            frame.StartVerticalAngle = va;
            frame.StopVerticalAngle = frame.VerticalLimitMax;

            return frame;
        }
    }
}
