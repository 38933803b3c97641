using System;
using TorvaDor.Interfaces.Display;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using System.IO;

namespace CalibrationBridge
{
	/// <summary>
	/// Summary description for IDisplayElementBitmapImpl.
	/// </summary>
    internal class DisplayElementBitmap : DisplayElementBase, IDisplayElementBitmap {

        private Stream bitmap;
        
		/// <summary>
		/// Construct a IDisplayElementBitmapImpl and connect it 
		/// to the given IDisplayElementProxy.
		/// </summary>
		/// <param name="proxyObject">The wrapped proxy object</param>
        public DisplayElementBitmap(IDisplayElementProxy proxyObject) : base(proxyObject, DisplayElementType.Bitmap) {}

        public Point Start {
            get {
                PointProxy p = ProxyObject.getDisplayElementBitmap().getStartPoint();
                return new Point(p.X, p.Y);
            }
            set {
                PointProxy p = ProxyObject.getDisplayElementBitmap().getStartPoint();
                p.X = value.X;
                p.Y = value.Y;
                ProxyObject.getDisplayElementBitmap().setStartPoint(p);
            }
        }

        /// <summary>
        /// The maximum width of the display element
        /// </summary>
        public int MaxBitmapWidth {
            get {
                return ProxyObject.getDisplayElementBitmap().getMaxBitmapWidth();
            }
        }

        /// <summary>
        /// The maximum height of the display element
        /// </summary>
        public int MaxBitmapHeight {
            get {
                return ProxyObject.getDisplayElementBitmap().getMaxBitmapHeight();
            }
        }

        /// <summary>
        /// Gets/Sets the bitmap. It must be an uncompressed 24 or 32 bit bitmap 
        /// with a 54 byte header.
        /// </summary>
        public Stream Bitmap {
            get {
                // Returns the stream last assigned, not data read back from the display.
                return this.bitmap;
            }
            set {
                // A pixel darker than 127 becomes set. Conversion runs before anything is stored,
                // so an unsupported stream throws and leaves both the driver and the stored stream
                // unchanged. A null value passes null to setStream.
                byte[] bits = ConvertBitmap(value, 127, this.MaxBitmapWidth, this.MaxBitmapHeight);

                ProxyObject.getDisplayElementBitmap().setStream ( bits );
                this.bitmap = value;
            }
        }

        /// <summary>
        /// Reads a bitmap and converts it to the monochrome format of the display.
        /// </summary>
        /// <param name="stream">The bitmap stream.</param>
        /// <param name="threshold">Brightness below which a pixel is set.</param>
        /// <param name="maxWidth">Maximum width of the bitmap.</param>
        /// <param name="maxHeight">Maximum height of the bitmap.</param>
        /// <returns>The monochrome image, or null if there is no bitmap.</returns>
        private static byte[] ConvertBitmap(Stream stream, int threshold, int maxWidth, int maxHeight)
        {
            if (stream == null)
            {
                return null;
            }

            int width;
            int height;
            int bytesInLine;
            int bitCount;
            byte[] pixel = GetBits(stream, maxHeight, maxWidth, out width, out height, out bytesInLine, out bitCount);
            return ConvertToMono(pixel, width, height, bytesInLine, bitCount, threshold);
        }

        private static byte[] GetBits(Stream stream, int maxHeight, int maxWidth, out int width, 
            out int height, out int bytesInLine, out int bitCount)
        {
            try
            {
                if (stream == null)
                {
                    throw new ArgumentNullException("Bitmap is null", "Bitmap");
                }

                byte[] header = new byte[54];
                // Reading restarts at position zero whatever the caller's position was, so the
                // stream must be seekable.
                stream.Position = 0;
                if (stream.Read(header, 0, header.Length) != header.Length)
                {
                    throw new ArgumentException("Bitmap format is not supported", "Bitmap");
                }

                int offset = BitConverter.ToInt32(header, 10);
                // Pixel data must follow the 14-byte file header and 40-byte info header directly,
                // so files with a palette or a larger header are rejected.
                if (offset != header.Length)
                {
                    throw new ArgumentException("Bitmap format is not supported", "Bitmap");
                }

                width = BitConverter.ToInt32(header, 18);
                int realHeight = BitConverter.ToInt32(header, 22);
                // A negative height marks a top-down bitmap. The size limits below use the
                // absolute value.
                height = System.Math.Abs(realHeight);

                bitCount = BitConverter.ToInt16(header, 28);
                int compression = BitConverter.ToInt32(header, 30);
                // Rows are padded to a multiple of 4 bytes. Width 10 at 24 bits is 240 bits, which
                // rounds up to 256 bits, or 32 bytes per line.
                bytesInLine = ((width * bitCount + 31) & ~31) >> 3;
                if (bitCount != 24 && bitCount != 32)
                {
                    throw new ArgumentException("Bitmap format is not supported", "Bitmap");
                }

                if (compression != 0)
                {
                    throw new ArgumentException("Bitmap format is not supported", "Bitmap");
                }

                if (height > maxHeight)
                {
                    throw new ArgumentOutOfRangeException("Bitmap",
                        String.Format("Height value must not be greater than {0}.", maxHeight));
                }

                if (width > maxWidth)
                {
                    throw new ArgumentOutOfRangeException("Bitmap",
                        String.Format("Width value must not be greater than {0}.", maxWidth));
                }
                stream.Position = 0;
                int pixelLength = (int)stream.Length - offset;
                BitmapPixelReader reader = new BitmapPixelReader(stream, offset, pixelLength);
                byte[] pixel = new byte[pixelLength];

                // 如果图片不是倒置的，则调转图片循序
                if (realHeight >= 0)
                {
                    // Bottom-up rows are stored from the last slot backwards, so pixel is top-down
                    // in both cases.
                    for (int i = (height - 1) * bytesInLine; i >= 0; i -= bytesInLine)
                    {
                        reader.Read(pixel, i, bytesInLine);
                    }

                }
                else
                {
                    reader.Read(pixel, 0, pixel.Length);
                }

                return pixel;
            }
            catch
            {
                // The outputs are zeroed and the original exception is rethrown unchanged.
                width = 0;
                height = 0;
                bytesInLine = 0;
                bitCount = 0;
                throw;
            }
        }

        /// <summary>
        /// Convert a color bitmap to a mono crome image.
        /// </summary>
        /// <param name="source">Pixels of the source image.</param>
        /// <param name="width">Width of the image.</param>
        /// <param name="height">Height of the image.</param>
        /// <param name="sourceBytesPerLine">Bytes per line in the source image.</param>
        /// <param name="bitsPerPixel">Bits per pixel of the source image.</param>
        /// <param name="threshold">Brightness below which a pixel is set.</param>
        /// <returns>The mono crome image.</returns>
        private static byte[] ConvertToMono(byte[] source, int width, int height, int sourceBytesPerLine, int bitsPerPixel, int threshold) {
            int rowUpperBorder = 0;
            byte mask = 0x01;
            // The output is column-major: each byte holds 8 vertical pixels, with bit 0 the
            // topmost. Height 20 gives 3 bytes per column, so the array is width × 3 bytes.
            int destBytesPerLine = (height + 7) >> 3;

            byte[] destination = new byte[width * destBytesPerLine];
            // A negative stride starts at the last line and walks backwards.
            int linePosition = sourceBytesPerLine < 0 ? -sourceBytesPerLine * (height - 1) : 0;
            for (int y = 0; y < height; y++) {
                int pixelPosition = linePosition;
                for (int x = 0; x < width; x++) {
                    // The bytes are blue, green, red. The weights sum to 1024, so shifting by 10
                    // gives a brightness from 0 to 255. White gives 255 and stays unset.
                    if ((source[pixelPosition] * 117 + source[pixelPosition + 1] * 601 + source[pixelPosition + 2] * 306 >> 10) < threshold) {
                        destination[rowUpperBorder + x] |= mask;
                    }

                    // Steps 3 or 4 bytes. The fourth byte of a 32-bit pixel is ignored.
                    pixelPosition += bitsPerPixel / 8;
                }

                linePosition += sourceBytesPerLine;
                // After 8 rows the next band begins, width bytes further on.
                if (mask == 0x80) {
                    rowUpperBorder += width;
                    mask = 0x01;
                }
                else {
                    mask <<= 0x01;
                }
            }

            return destination;
        }
    }
}
