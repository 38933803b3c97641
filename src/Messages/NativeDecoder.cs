/*
 * Declares three entry points of a native decoder library that callers use in order: initialize a
 * handle for a frame size, decode frames into caller memory, then close the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Messages
{
    internal class NativeDecoder
    {
        private const string DllName = "DecoderDLL.dll";

        /// <summary>
        /// The native side writes decoded pixels to RGBFrameDataPointer and reports a size through
        /// rgbbuffer_size.
        /// </summary>
        [DllImport(DllName, EntryPoint = "decodeFrame", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern void DecodeFrame(IntPtr h264_handle, byte[] data, int nsize, ref int rgbbuffer_size, IntPtr RGBFrameDataPointer);

        [DllImport(DllName, EntryPoint = "closeDecoder", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern void CloseNativeDecoder(IntPtr h264_handle);

        [DllImport(DllName, EntryPoint = "initDecoderWithSize", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern int InitDecoderWithSize(ref IntPtr h264_handle, int width, int height);
    }
}
