/*
 * Wraps a single DynamicRange setting as a capture parameter tagged with its parameter type; the
 * setter replaces the value without any check.
 */
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterDynamicRange : ICaptureParameterDynamicRange
    {
        private DynamicRange _dynamicRange;

        public CaptureParameterDynamicRange(DynamicRange range)
        {
            DynamicRange = range;
        }

        public CaptureParameterType Type => CaptureParameterType.DynamicRange;
        public DynamicRange DynamicRange
        {
            get => _dynamicRange;
            set => _dynamicRange = value;
        }
    }
}
