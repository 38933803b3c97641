/*
 * Offers the frame types a camera supports and builds frame objects of those types, all sharing
 * the azimuth limits given at construction. A caller picks a type from ListAllFrameTypes, passes
 * it to CreateFrame and may then store the result in Frame. CreateFrame does not assign Frame
 * itself, and Frame accepts any value without checking.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterFrame : ICaptureParameterFrame
    {
        /// <summary>
        /// Specifies the supported frame types. Note that not every type may be implemented.
        /// Check with <see cref="IFrame.IsFrameImplemented"/>.
        /// </summary>
        private readonly IEnumerable<FrameType> _supportedFrameTypes;

        /// <summary>
        /// Specifies the minimum azimuth for rectangular and polygonal scan frame.
        /// </summary>
        private readonly double _frameMinAzimuth;

        /// <summary>
        /// Specifies the maximum azimuth for rectangular and polygonal scan frame.
        /// </summary>
        private readonly double _frameMaxAzimuth;

        private IFrame _frame;

        public CaptureParameterFrame(IEnumerable<FrameType> supportedFrameTypes, double min, double max)
        {
            // The collection is kept as given and enumerated again by each Contains call, so it
            // must be non-null for CreateFrame to work.
            _supportedFrameTypes = supportedFrameTypes;
            _frameMinAzimuth = min;
            _frameMaxAzimuth = max;
        }

        public IEnumerable<FrameType> ListAllFrameTypes()
        {
            return _supportedFrameTypes;
        }

        public IFrame CreateFrame(FrameType frameType)
        {
            // The supported list is checked before the switch, so a type that has a case below but
            // is missing from the list still throws ArgumentException. The default branch is
            // reached only for a listed type that has no case.
            if (!ListAllFrameTypes().Contains(frameType))
            {
                throw new System.ArgumentException("Unsupported frame type.");
            }

            switch (frameType)
            {
                // Every frame kind receives the same min and max azimuth, so with 0 and 360 a
                // rectangular frame and a ring frame are both constructed with 0 and 360.
                case FrameType.Rectangular:
                    return new FrameRectangular(_frameMinAzimuth, _frameMaxAzimuth);
                case FrameType.RectangularComplementary:
                    return new FrameRectangularComplementary(_frameMinAzimuth, _frameMaxAzimuth);
                case FrameType.Polygonal:
                    return new FramePolygonal(_frameMinAzimuth, _frameMaxAzimuth);
                case FrameType.Full:
                    return new FrameFull(_frameMinAzimuth, _frameMaxAzimuth);
                case FrameType.Ring:
                    return new FrameRing(_frameMinAzimuth, _frameMaxAzimuth);
                case FrameType.Dome:
                    return new FrameDome(_frameMinAzimuth, _frameMaxAzimuth);
                case FrameType.Planar:
                    return new FramePlanar(_frameMinAzimuth, _frameMaxAzimuth);
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(frameType), frameType, null);
            }
        }

        public IFrame Frame
        {
            get => _frame;
            set => _frame = value;
        }
        public CaptureParameterType Type => CaptureParameterType.Frame;
    }
}
