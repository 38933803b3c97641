using System;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    /// <summary>
    /// Dome capture region from the zenith down to a vertical angle, built as an SDK dome frame
    /// for either panorama capture or scanning.
    /// </summary>
    public sealed class BrimetoDomeFrame : IDomeFrame
    {
        public FrameType FrameType { get { return FrameType.Dome; } }

        public Angle VerticalAngle { get; set; } = Angle.NaN;

        private ICaptureParameterFrame _panoramaFrame;
        private IScanParameter _scanParameter;

        private BrimetoDomeFrame() { }

        internal BrimetoDomeFrame(ICaptureParameterFrame panoramaFrame)
        {
            _panoramaFrame = panoramaFrame;
        }

        internal BrimetoDomeFrame(IScanParameter scanParameter)
        {
            _scanParameter = scanParameter;
        }

        internal IFrameDome CreateFrame()
        {
            if (Angle.IsNaN(VerticalAngle))
            {
                throw new ArgumentOutOfRangeException(nameof(VerticalAngle), "The parameter is not allowed NaN.");
            }

            IFrameDome frame = null;

            if (_panoramaFrame != null)
            {
                frame = _panoramaFrame.CreateFrame(TorvaDor.Interfaces.Utilities.Types.FrameType.Dome) as IFrameDome;
            }
            else if (_scanParameter != null)
            {
                frame = _scanParameter.CreateScanFrame(TorvaDor.Interfaces.Utilities.Types.FrameType.Dome) as IFrameDome;
            }

            var va = BrimetoFrameHelper.NormalizeVerticalAngle(VerticalAngle.Comp);

            if (va < frame.VerticalLimitMin || va > frame.VerticalLimitMax)
            {
                throw new ArgumentOutOfRangeException(
                    "VerticalLimit",
                    $"Vertical angle is less than {frame.VerticalLimitMin} or bigger than {frame.VerticalLimitMax}");
            }

            frame.VerticalAngle = va;

            return frame;
        }
    }
}
