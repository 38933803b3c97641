using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge.Features.Vision.Property
{
    /// <summary>
    /// Values of a native cropping contract property (delivered image size and the source rectangle it was cut from).
    /// They are read from the proxy at construction and again on each UpdateFromProxy; between
    /// those calls they keep the values last read.
    /// </summary>
    internal class ImageProperty
    {
        private readonly IIntrinsicCroppingPropertyProxy _proxy;

        public ImageProperty(IIntrinsicCroppingPropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public int ImageWidth { get; private set; }
        public int ImageHeight { get; private set; }
        public int SourceColumnInPixel { get; private set; }
        public int SourceRowInPixel { get; private set; }
        public int SourceWidthInPixel { get; private set; }
        public int SourceHeightInPixel { get; private set; }

        public void UpdateFromProxy()
        {
            ImageWidth = _proxy.getImageWidth();
            ImageHeight = _proxy.getImageHeight();
            SourceColumnInPixel = _proxy.getSourceColumnInPixel();
            SourceRowInPixel = _proxy.getSourceRowInPixel();
            SourceWidthInPixel = _proxy.getSourceWidthInPixel();
            SourceHeightInPixel = _proxy.getSourceHeightInPixel();
        }
    }
}
