/*
 * Wraps a format proxy that has no format-specific settings, so it uses only the base wrapper's
 * behavior.
 */
using TorvaDor.DriverProxy.Vision.Wrapper;

namespace CaptureParameters
{
    internal class PlainImageFormat : ImageFormatWrapper
    {
        public PlainImageFormat(IImageFormatProxy formatProxy)
            : base(formatProxy)
        {
        }
    }
}
