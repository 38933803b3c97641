/*
 * Turns chunks of compressed video into 32-bit bitmap files held in memory. PushData hands each
 * chunk to the native decoder through DecodeBMP, which writes decoded pixels into a fixed
 * 2,000,000-byte unmanaged buffer. When the decoder reports a positive count, WriteBitmap puts BMP
 * file and info headers, built from _x_Res and _y_Res, in front of those pixels and returns the
 * result as a read-only MemoryStream. The unmanaged buffer lasts as long as the object and is
 * freed only by the finalizer, after CloseDecoder releases any native codec handle.
 */
namespace TorvaDor.DriverCommon.Core.Windows
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;

    using TorvaDor.Connection;

    /// <summary>
    /// Windows SSI decoder class for H264 decoding
    /// </summary>
    public class DecoderH264
    {       
        /// <summary>
        /// DataBuffer
        /// </summary>
        private readonly IntPtr _dataBuffer = Marshal.AllocHGlobal(2000000);

        /// <summary>
        /// FrameBuffer
        /// </summary>
        private IntPtr _framebuffer = new IntPtr(0);

        /// <summary>
        /// X resolution
        /// </summary>
        private int _x_Res;

        /// <summary>
        /// Y resolution
        /// </summary>
        private int _y_Res;

        /// <summary>
        /// Finalises an instance of the <see cref="DecoderH264"/> class. 
        /// </summary>
        ~DecoderH264()
        {
            // The codec handle is released before the buffer is freed, because IngestData is
            // handed that buffer as its output target.
            CloseDecoder();
            Marshal.FreeHGlobal(_dataBuffer);
        }

        /// <summary>
        /// CloseDecoder
        /// </summary>
        public void CloseDecoder()
        {
            long test = (_framebuffer).ToInt64();
            // A zero handle means no codec is open, so a second call after closing does nothing.
            if (test != 0)
            {
                NativeDecoder.CloseCodec(_framebuffer);
                _framebuffer = new IntPtr(0);
            }
        }

        /// <summary>
        /// PushData
        /// </summary>
        /// <param name="data">
        /// Data
        /// </param>
        /// <returns>
        /// MemoryStream
        /// </returns>
        public Stream PushData(byte[] data)
        {
            // Receives the decoder's output count; it stays 0 if IngestData throws, because
            // DecodeBMP swallows exceptions.
            int test = 0;
            

            DecodeBMP(data, data.Length, ref test, _dataBuffer);

            // Zero or negative means no decoded picture is available, so null is returned and
            // callers keep pushing further chunks.
            if (test <= 0)
            {
                return null;
            }
            
            // Each successful call allocates a new array sized for both headers plus the full
            // image.
            return WriteBitmap(_x_Res, _y_Res, _dataBuffer);            
        }

        /// <summary>
        /// WriteBitmap
        /// </summary>
        /// <param name="width">
        /// Width
        /// </param>
        /// <param name="height">
        /// Height
        /// </param>
        /// <param name="input">
        /// Input
        /// </param>
        /// <returns>
        /// MemoryStream
        /// </returns>
        private static Stream WriteBitmap(int width, int height, IntPtr input)
        {
            // Create header information 
            BitmapFileHeader bFileH = default(BitmapFileHeader);

            BitmapInfoHeader binfoH = default(BitmapInfoHeader);

            // The BMP file-type signature that must open every bitmap file.
            bFileH.bfType = 0x4d42;

            // Write the BITMAPFILEHEADER
            bFileH.bfSize = Marshal.SizeOf(typeof(BitmapFileHeader));
            bFileH.bfReserved1 = 0;
            bFileH.bfReserved2 = 0;
            // With Pack = 1 the headers take 14 and 40 bytes, so pixel data starts at offset 54.
            bFileH.bfOffBits = Marshal.SizeOf(typeof(BitmapFileHeader)) +
                               Marshal.SizeOf(typeof(BitmapInfoHeader));

            // Write the BITMAPINFOHEADER
            binfoH.biSize = Marshal.SizeOf(typeof(BitmapInfoHeader));
            binfoH.biWidth = width;
            // A negative height marks the bitmap as top-down, so the first row in the buffer is
            // the top row of the image.
            binfoH.biHeight = -height;
            binfoH.biPlanes = 1;
            // At 32 bits per pixel with no compression, each pixel takes 4 bytes and rows need no
            // padding.
            binfoH.biBitCount = 32;
            binfoH.biCompression = 0;
            // For example, 640 by 480 gives 640 * 480 * 4 = 1,228,800 bytes.
            binfoH.biSizeImage = width * height * (binfoH.biBitCount / 8);
            binfoH.biXPelsPerMeter = 0;
            binfoH.biYPelsPerMeter = 0;
            binfoH.biClrUsed = 0;
            binfoH.biClrImportant = 0;

            byte[] writeBMPFByte =
                       new byte[Marshal.SizeOf(typeof(BitmapFileHeader))];

            // The array is pinned only while StructureToPtr copies the struct into it, then
            // unpinned.
            GCHandle handle = GCHandle.Alloc(writeBMPFByte, GCHandleType.Pinned);
            Marshal.StructureToPtr(
                           bFileH, handle.AddrOfPinnedObject(), true);
            handle.Free();

            byte[] writeBMPBInfoByte =
                      new byte[Marshal.SizeOf(typeof(BitmapInfoHeader))];

            handle = GCHandle.Alloc(writeBMPBInfoByte, GCHandleType.Pinned);
            Marshal.StructureToPtr(binfoH, handle.AddrOfPinnedObject(), true);
            handle.Free();

            byte[] bitmapCopy;

            // write to memory streem buffers
            bitmapCopy = new byte[
                           writeBMPFByte.Length +
                           writeBMPBInfoByte.Length + binfoH.biSizeImage];

            Array.Copy(writeBMPFByte, 0, bitmapCopy, 0, writeBMPFByte.Length);

            Array.Copy(
                   writeBMPBInfoByte,
                   0,
                   bitmapCopy,
                   writeBMPFByte.Length,
                   writeBMPBInfoByte.Length);

            // Copies no more than the 2,000,000 bytes the unmanaged buffer holds; 1920 by 1080
            // needs 8,294,400 bytes, so only the first 2,000,000 are filled and the rest stays
            // zero.
            Marshal.Copy(
                input,
                bitmapCopy,
                writeBMPFByte.Length + writeBMPBInfoByte.Length,
                Math.Min(binfoH.biSizeImage, 2000000));

            // publiclyVisible true lets callers reach the array through GetBuffer, while writable
            // false blocks writes.
            return new MemoryStream(bitmapCopy, 0, bitmapCopy.Length, false, true);
        }

        /// <summary>
        /// DecodeBMP
        /// </summary>
        /// <param name="nextFrame">
        /// NextFrame
        /// </param>
        /// <param name="size">
        /// Size
        /// </param>
        /// <param name="bytesRead">
        /// BytesRead
        /// </param>
        /// <param name="ptr">
        /// Ptr
        /// </param>
        private void DecodeBMP(byte[] nextFrame, int size, ref int bytesRead, IntPtr ptr)
        {
            // Any exception from the native call is swallowed, leaving bytesRead at its incoming
            // value, so PushData returns null.
            try
            {
                // _framebuffer is passed as the codec handle, ptr receives the decoded pixels and
                // bytesRead is set by the native call.
                NativeDecoder.IngestData(_framebuffer, nextFrame, size, ref bytesRead, ptr);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Bitmap file header
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BitmapFileHeader
        {
            /// <summary>
            /// Field order and Pack = 1 follow the BITMAPFILEHEADER layout, giving exactly 14
            /// bytes.
            /// </summary>
            public short bfType;
            public int bfSize;
            public short bfReserved1;
            public short bfReserved2;
            public int bfOffBits;
        }

        /// <summary>
        /// Bitmap info header
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BitmapInfoHeader
        {
            /// <summary>
            /// Follows the 40-byte BITMAPINFOHEADER layout; biSize carries that size so readers can
            /// recognise the header form.
            /// </summary>
            public int biSize;
            public int biWidth;
            public int biHeight;
            public short biPlanes;
            public short biBitCount;
            public int biCompression;
            public int biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public int biClrUsed;
            public int biClrImportant;
        }
    }
}
