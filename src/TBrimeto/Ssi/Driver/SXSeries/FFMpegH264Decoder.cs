/*
 * Wraps the native decoder to turn encoded frames into in-memory 32-bit BMP images. Each instance
 * allocates one fixed unmanaged pixel buffer that every decode reuses, so a frame must fit in it.
 * InitDecoder must run before PushData: it validates the size, closes any earlier native handle
 * and opens a new one. PushData passes the encoded bytes to the native decode, which fills the
 * buffer, then copies the pixels behind two BMP headers into a read-only stream. The finalizer
 * closes the handle and frees the buffer.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using Messages;

namespace TBrimeto.Ssi.Driver.SXSeries
{
    public class FFMpegH264Decoder
    {
        public void InitDecoder(int width, int height)
        {
            // The long cast keeps the product from overflowing int; 640x480x4 = 1,228,800 fits the
            // 2,000,000-byte buffer, while 1280x720x4 = 3,686,400 is rejected.
            if (width <= 0 || height <= 0 || (long)width * height * 4 > RGBFrameBufferSize)
            {
                throw new ArgumentOutOfRangeException("width", "Frame dimensions exceed the decoder frame buffer");
            }
            RWSize = width;
            RWheight = height;
            int retVal = 0;
            // Reinitializing would otherwise leave the previous native decoder open.
            CloseDecoder();
            retVal = NativeDecoder.InitDecoderWithSize(ref _handle, width, height);
            // Only -1 to -4 throw; any other return value counts as success.
            if (retVal == -1)
            {
                throw new Exception("Decoder initiation failed to find codec");
            }
            if (retVal == -2)
            {
                throw new Exception("Decoder initiation failed to open codec");
            }
            if (retVal == -3)
            {
                throw new Exception("Decoder initiation failed allocate rgb frame");
            }
            if (retVal == -4)
            {
                throw new Exception("Decoder initiation failed allocate frame");
            }
        }

        public void CloseDecoder()
        {
            // A zero handle means nothing is open; resetting it to zero makes repeated calls, from
            // InitDecoder and the finalizer, do nothing.
            if (_handle.ToInt64() != 0)
            {
                NativeDecoder.CloseNativeDecoder(_handle);
                _handle = new IntPtr(0);
            }
        }

        public System.IO.Stream PushData(byte[] data)
        {
            int rgbSize = 0;
            // rgbSize stays 0 if decoding produces nothing or throws, so null is returned.
            FFMpegH264_Decode(data, data.Length, ref rgbSize, _pRGBFrameData);
            // The size is checked again so the copy in CreateImage never reads past the unmanaged
            // buffer.
            if (rgbSize > 0 && RWSize > 0 && RWheight > 0 && (long)RWSize * RWheight * 4 <= RGBFrameBufferSize)
            {
                return CreateImage(RWSize, RWheight, _pRGBFrameData);
            }
            return null;
        }

        private static System.IO.Stream CreateImage(int width, int height, IntPtr pRGBFrameData)
        {
            BitmapFileHeader fileheader;
            fileheader.Type = 19778; //bmp   
            fileheader.Size = Marshal.SizeOf(typeof(BitmapFileHeader));
            fileheader.Reserved1 = 0;
            fileheader.Reserved2 = 0;
            // 14 + 40 = 54, so the pixels start right after both headers.
            fileheader.OffBits = Marshal.SizeOf(typeof(BitmapFileHeader)) + Marshal.SizeOf(typeof(BitmapInfoHeader));

            BitmapInfoHeader infoheader;
            infoheader.HeaderSize = Marshal.SizeOf(typeof(BitmapInfoHeader));
            infoheader.Width = width;
            // A negative height marks the rows as top-down, so the first row in the buffer is the
            // top of the image.
            infoheader.Height = -height;
            infoheader.Planes = 1;
            infoheader.BitCount = 32;
            infoheader.Compression = 0;
            // For 640x480 this is 1,228,800 bytes, also the count copied from the native buffer.
            infoheader.ImageSize = width * height * 4;
            infoheader.XPixelsPerMeter = 0;
            infoheader.YPixelsPerMeter = 0;
            infoheader.ColorsUsed = 0;
            infoheader.ColorsImportant = 0;

            // Each header is serialized through a pinned array so StructureToPtr can write
            // straight into managed bytes.
            byte[] preHeader = new byte[Marshal.SizeOf(typeof(BitmapFileHeader))];
            GCHandle prehandle = GCHandle.Alloc(preHeader, GCHandleType.Pinned);
            Marshal.StructureToPtr(fileheader, prehandle.AddrOfPinnedObject(), true);
            prehandle.Free();

            byte[] postHeader = new byte[Marshal.SizeOf(typeof(BitmapInfoHeader))];
            GCHandle postHandle = GCHandle.Alloc(postHeader,GCHandleType.Pinned);
            Marshal.StructureToPtr(infoheader, postHandle.AddrOfPinnedObject(), true);
            postHandle.Free();

            byte[] pixelData = new byte[preHeader.Length + postHeader.Length + infoheader.ImageSize];
            System.Array.Copy(preHeader, 0, pixelData, 0, preHeader.Length);
            System.Array.Copy(postHeader, 0, pixelData, preHeader.Length, postHeader.Length);

            Marshal.Copy(pRGBFrameData, pixelData, preHeader.Length + postHeader.Length, infoheader.ImageSize);
            // Read-only, with publiclyVisible true so GetBuffer can return the array.
            return new System.IO.MemoryStream(pixelData, 0, pixelData.Length, false, true);
        }

        private void FFMpegH264_Decode(byte[] data, int nsize, ref int rgbbuffer_size, IntPtr RGBFrameDataPointer)
        {
            // Any exception from the native call is swallowed, leaving rgbbuffer_size unchanged.
            try
            {
                NativeDecoder.DecodeFrame(_handle, data, nsize, ref rgbbuffer_size, RGBFrameDataPointer);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pack = 1 gives the 14-byte BMP file header with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BitmapFileHeader
        {
            public short Type;
            public int Size;
            public short Reserved1;
            public short Reserved2;
            public int OffBits;
        }

        /// <summary>
        /// Sequential and packed, this is the 40-byte BMP info header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BitmapInfoHeader
        {
            public int HeaderSize;
            public int Width;
            public int Height;
            public short Planes;
            public short BitCount;
            public int Compression;
            public int ImageSize;
            public int XPixelsPerMeter;
            public int YPixelsPerMeter;
            public int ColorsUsed;
            public int ColorsImportant;
        }

        ~FFMpegH264Decoder()
        {
            CloseDecoder();
            Marshal.FreeHGlobal(_pRGBFrameData);
        }

        /// <summary>
        /// Caps a frame at 500,000 pixels of 4 bytes each.
        /// </summary>
        private const int RGBFrameBufferSize = 2000000;
        private readonly IntPtr _pRGBFrameData = Marshal.AllocHGlobal(RGBFrameBufferSize);
        private IntPtr _handle = new IntPtr(0);
        private int RWheight = 0;
        private int RWSize = 0;
    }
}
