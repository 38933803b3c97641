using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.Image;

namespace CaptureParameters
{
    /// <summary>
    /// Base wrapper class for providing access to the native ImageFormat interface.
    /// </summary>
    internal class ImageFormatWrapper : TorvaDor.DriverCommon.Interfaces.Vision.Image.ImageFormatBasic,
        IProxyObjectHolder<IImageFormatProxy>
    {
        /// <summary>
        /// Fixed at construction; every format query reads through this proxy.
        /// </summary>
        private readonly IImageFormatProxy m_pImpl;

        /// <summary>
        /// Constructor for the wrapper object.
        /// </summary>
        /// <param name="formatProxy">The proxy object which is used to communicate with the native interface implementation.</param>
        public ImageFormatWrapper(IImageFormatProxy formatProxy) : base(
            ImageFormatMap.Map.MapValueToKey(formatProxy.getFormatType()))
        {
            m_pImpl = formatProxy;
        }

        /// <summary>
        /// Gets the proxy object which is holded by the current instance
        /// </summary>
        public IImageFormatProxy ProxyObject => m_pImpl;

        /// <summary>
        /// Update managed data from proxy object
        /// </summary>
        public void UpdateFromProxy()
        {
        }

        /// <summary>
        /// Two-way map between managed and native format types; a type missing from it cannot be
        /// mapped in either direction.
        /// </summary>
        public class ImageFormatMap : TorvaDor.DriverCommon.MappingTable<ImageFormatMap, ImageFormatType, ImageFormatTypeProxy>
        {
            protected override void Fill()
            {
                Add(ImageFormatType.IT_JPEG, ImageFormatTypeProxy.IFT_Jpeg);
                Add(ImageFormatType.IT_BMP, ImageFormatTypeProxy.IFT_Bmp);
                Add(ImageFormatType.IT_RawRgbaPixels32NoHeader, ImageFormatTypeProxy.IFT_RgbaPixels32NoHeader);
                Add(ImageFormatType.IT_RGB_Tiff, ImageFormatTypeProxy.IFT_RGB_Tiff);
                Add(ImageFormatType.IT_Raw, ImageFormatTypeProxy.IFT_Raw);
                Add(ImageFormatType.IT_H264, ImageFormatTypeProxy.IFT_H264);
            }
        }
    }
}
