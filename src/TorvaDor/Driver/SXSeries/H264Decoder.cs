/*
 * Wraps a native H.264 decoder handle and turns each decoded frame into an in-memory 32-bit BMP
 * stream. The handle is created in the constructor, can be recreated by CreateDecoder, and is
 * released by the finalizer; a zero handle means no native decoder, which makes CreateDecoder and
 * Decode throw. Decode writes into one reused buffer, then CreateBitmapStream copies the pixels
 * behind two packed headers.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace TorvaDor.Driver.SXSeries
{
    public class H264Decoder
    {
        private const string h264_dll_name = "H264Decoder";

        /// <summary>
        /// 16 &lt;&lt; 20 is 16,777,216 bytes, the largest output DecodeFrame may write; a
        /// 2048x2048 frame at 4 bytes per pixel fills it exactly.
        /// </summary>
        private byte[] decompressBuff = new byte[16 << 20];

        private IntPtr cppDecoderObj = new IntPtr(0);

        public H264Decoder()
        {
            try
            {
                // If the native library cannot load, the exception is swallowed and the handle
                // stays zero.
                cppDecoderObj = H264Decoder.InitDecoder();
            }
            catch
            {
                // do nothing, already init to NULL
            }
        }

        ~H264Decoder()
        {
            if (cppDecoderObj.ToInt64() != 0)
            {
                H264Decoder.CloseDecoder(cppDecoderObj);
            }
        }

        public void CreateDecoder()
        {
            if (cppDecoderObj.ToInt64() == 0)
            {
                throw new Exception("H264Decoder not supported");
            }

            // Closing before re-init resets decoder state on a fresh native object.
            H264Decoder.CloseDecoder(cppDecoderObj);
            cppDecoderObj = H264Decoder.InitDecoder();
        }

        [DllImport(h264_dll_name, EntryPoint = "DecodeFrame")]
        internal static extern int DecodeFrame(IntPtr h, byte[] src, int srcSize, byte[] pImg, int maximageSize, ref int width, ref int height);

        [DllImport(h264_dll_name, EntryPoint = "CloseDecoder")]
        internal static extern void CloseDecoder(IntPtr h);

        [DllImport(h264_dll_name, EntryPoint = "InitDecoder")]
        internal static extern IntPtr InitDecoder();

        public Stream Decode(byte[] buffer)
        {
            if (cppDecoderObj.ToInt64() == 0)
            {
                throw new Exception("H264Decoder not init");
            }

            int iWidth = 0;
            int iHeight = 0;

            // The native call fills iWidth and iHeight; a result of zero or less returns null
            // instead of a stream.
            int decompressSize = H264Decoder.DecodeFrame(cppDecoderObj, buffer, buffer.Length, decompressBuff, decompressBuff.Length, ref iWidth, ref iHeight);
            if (decompressSize > 0)
            {
                return CreateBitmapStream(iWidth, iHeight, decompressBuff);
            }

            return null;
        }

        /// <summary>
        /// Pack = 1 keeps these structs at 14 and 40 bytes with no padding, the sizes of the BMP
        /// file and info headers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BitmapFileHeader
        {
            public short FileType;
            public int FileSize;
            public short Reserved1;
            public short Reserved2;
            public int DataOffset;
        };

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

        private static Stream CreateBitmapStream(int width, int height, byte[] pBits)
        {
            BitmapFileHeader bin = new BitmapFileHeader();
            BitmapInfoHeader bih = new BitmapInfoHeader();

            bin.FileType = 0x4d42; //BitmapSignature
            // Headers total 54 bytes, so a 640x480 frame gives 54 + 1,228,800 = 1,228,854.
            bin.FileSize = Marshal.SizeOf(typeof(BitmapFileHeader)) + Marshal.SizeOf(typeof(BitmapInfoHeader)) + width * height * 4;
            bin.Reserved1 = 0;
            bin.Reserved2 = 0;
            bin.DataOffset = Marshal.SizeOf(typeof(BitmapFileHeader)) + Marshal.SizeOf(typeof(BitmapInfoHeader));


            bih.HeaderSize = Marshal.SizeOf(typeof(BitmapInfoHeader));
            bih.Width = width;
            bih.Height = -height; //top-down
            bih.Planes = 1;
            bih.BitCount = 32; //RGB
            bih.Compression = 0;
            bih.ImageSize = width * height * 4;
            bih.XPixelsPerMeter = 0;
            bih.YPixelsPerMeter = 0;
            bih.ColorsUsed = 0;
            bih.ColorsImportant = 0;

            // Each header is marshalled into a pinned byte array, and the handle is freed once the
            // bytes are written.
            byte[] bi_buff = new byte[Marshal.SizeOf(typeof(BitmapFileHeader))];
            GCHandle bin_handle = GCHandle.Alloc(bi_buff, GCHandleType.Pinned);
            Marshal.StructureToPtr(bin, bin_handle.AddrOfPinnedObject(), true);
            bin_handle.Free();

            byte[] bih_buff = new byte[Marshal.SizeOf(typeof(BitmapInfoHeader))];
            GCHandle bih_handle = GCHandle.Alloc(bih_buff, GCHandleType.Pinned);
            Marshal.StructureToPtr(bih, bih_handle.AddrOfPinnedObject(), true);
            bih_handle.Free();

            byte[] stB = new byte[bih_buff.Length + bi_buff.Length + bih.ImageSize];
            Array.Copy(bi_buff, 0, stB, 0, bi_buff.Length);
            Array.Copy(bih_buff, 0, stB, bi_buff.Length, bih_buff.Length);
            // Only ImageSize bytes are copied, so pBits must hold at least width × height × 4; the
            // copy also keeps the returned stream apart from the reused decode buffer.
            Array.Copy(pBits, 0, stB, bi_buff.Length + bih_buff.Length, bih.ImageSize);

            // The stream is read-only but publicly visible, so GetBuffer can return the array.
            return new MemoryStream(stB, 0, stB.Length, false, true);
        }

    }
}
