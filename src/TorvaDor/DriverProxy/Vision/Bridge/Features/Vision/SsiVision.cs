using TorvaDor.DriverCommon;
using System.IO;
using TorvaDor.DriverProxy.Common;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Bridge.Features.Vision
{
    /// <summary>
    /// This class provides access to the cameras of a vision enabled total station
    /// and decodes the H264 frames they deliver.
    /// </summary>
    public class SsiVision : ISsiVision
    {
        /// <summary>
        /// Map the camera information value between Proxy and Contract
        /// </summary>
        internal class CameraInfoMapping : MappingTable<CameraInfoMapping, CameraInformation, CameraInformationProxy>
        {
            /// <summary>
            /// Each pair must be unique in both directions, because values are mapped both ways.
            /// </summary>
            protected override void Fill()
            {
                // The contract Unknown maps to the proxy default camera.
                Add(CameraInformation.Unknown, CameraInformationProxy.CI_Default);
                Add(CameraInformation.Tele, CameraInformationProxy.CI_Tele);
                Add(CameraInformation.Overview, CameraInformationProxy.CI_Overview);
                Add(CameraInformation.Measure, CameraInformationProxy.CI_Measure);
                Add(CameraInformation.Plummet, CameraInformationProxy.CI_Plummet);
                Add(CameraInformation.Laser, CameraInformationProxy.CI_Laser);
            }
        }


        public InterfaceType InterfaceType => InterfaceTypeVision.Vision;

        public SsiVision(Common.Bridge.ProxySensor proxySensor, TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy interfaceProxy)
        {
            _proxySensor = proxySensor;

            // The constructor refuses to build the object unless the sensor is already connected.
            if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            _ssiVision = ISsiVisionProxy.getSsiVision(interfaceProxy);
            _frameDecoder = _ssiVision.CreateFrameDecoder(FrameDecoderTypeProxy.FDT_H264);
            // Creating the decoder may yield null; the decode methods then throw
            // OperationNotSupportedException instead of failing here.
            if (_frameDecoder != null)
                _frameDecoder.InitDecoder(4096, 4096);
        }

        /// <summary>
        /// Obtains a list of available cameras by their camera information.
        /// </summary>
        public IEnumerable<CameraInformation> ListAvailableCameras()
        {
            using CameraInformationVector.CameraInformationVectorEnumerator enumerator = _ssiVision.listAvailableCameras().GetEnumerator();
            // The mapping runs lazily as the caller enumerates, and the native enumerator is
            // disposed when iteration ends or is abandoned.
            while (enumerator.MoveNext())
            {
                yield return CameraInfoMapping.Map.MapValueToKey(enumerator.Current);
            }
        }

        /// <summary>
        /// Tests whether the vision system provides the camera with the given camera information
        /// </summary>
        /// <param name="cameraInformation">The camera information of the camera to query</param>
        /// <returns>True, if the camera is available</returns>
        public bool HasCamera(CameraInformation cameraInformation)
        {
            return _ssiVision.hasCamera(CameraInfoMapping.Map.MapKeyToValue(cameraInformation));
        }

        /// <summary>
        /// Gets access to a specific camera, given by information about its imaging angle.
        ///
        /// If a camera is no longer needed, it must be disposed by calling Dispose().
        /// </summary>
        /// <param name="cameraId">Camera for that the content is requested, see <see cref="CameraInformation"/>.</param>
        /// <returns>An *ICamera* object.</returns>
        public ICamera GetCamera(CameraInformation cameraId)
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // The lock makes lookup and insert one step, so two threads asking for the same camera
            // get the same adapter.
            lock(_cameras)
            {
                // Adapters are cached per CameraInformation, so repeated requests return the same
                // instance. A disposed adapter stays in the list and is handed out again.
                var camera = _cameras.Where(c => c.CameraInfo == cameraId).ToArray();
                if (camera.Any())
                    return camera.First();

                var cameraProxy = _ssiVision.getCamera(CameraInfoMapping.Map.MapKeyToValue(cameraId));
                var tmpCamera = new CameraAdapter(_proxySensor, cameraProxy);
                _cameras.Add(tmpCamera);
                return tmpCamera;
            }
            
        }

        /// <summary>
        /// Reinitializes the H264 frame decoder with the maximum luminary frame size
        /// </summary>
        public void CreateH264Decoder()
        {
            if ( _frameDecoder == null )
                throw new OperationNotSupportedException("H264 Decoder is not supported");
            // Locking on the decoder keeps a reinit from running during a decode, since both
            // methods use the same lock.
            lock(_frameDecoder)
            {
                // The decoder is closed before it is initialized again, so this rebuilds the state
                // with the same 4096 x 4096 limits the constructor uses.
                _frameDecoder.CloseDecoder();
                _frameDecoder.InitDecoder(4096, 4096);
            }
        }

        /// <summary>
        /// Decodes the given shared buffer, containing a complete image bitmap, where the bitmap
        /// is compressed using H264 encoding to a stream
        /// If a stream is no longer needed, it must be disposed by calling Dispose().
        /// </summary>
        /// <param name="h264Buffer">The shared frame buffer with encoded H264 frame</param>
        /// <param name="width">The width in pixel of the output graphic</param>
        /// <param name="height">The height in pixel of the output graphic</param>
        /// <returns>An stream containing the bitmap data</returns>
        public Stream DecodeH264Frame(byte[] h264Buffer, int width, int height)
        {
            if (_frameDecoder == null)
                throw new OperationNotSupportedException("DecodeH264Frame is not supported");
            lock(_frameDecoder)
            {
                // The buffer is sized before decoding because the decoder writes into it, and the
                // result is copied out while the lock is still held. Callers share one buffer, so
                // a decode must never run outside this lock.
                EnsureSharedBufferSize(width, height);

                // A nonzero result from the decoder means the frame failed, and the caller gets
                // null rather than an exception.
                if (_frameDecoder.DecodeFrame(h264Buffer, _sharedMemoryBytes) != 0)
                    return null;

                return encodeBitmapStream(width, height, _sharedMemoryBytes);
            }
        }

        /// <summary>
        /// Decodes the given shared buffer, containing a complete image bitmap, where the bitmap
        /// is compressed using H264 encoding to a stream
        /// and returns its decode status
        /// If a stream is no longer needed, it must be disposed by calling Dispose().
        /// </summary>
        /// <param name="h264Buffer">The shared frame buffer with encoded H264 frame</param>
        /// <param name="width">The width in pixel of the output graphic</param>
        /// <param name="height">The height in pixel of the output graphic</param>
        /// <param name="decodeStatus">Returns the decoder internal status of the last decode action</param>
        /// <returns>An stream containing the bitmap data</returns>
        public Stream DecodeH264Frame(byte[] h264Buffer, int width, int height, out int decodeStatus)
        {
            if (_frameDecoder == null)
                throw new OperationNotSupportedException("DecodeH264Frame is not supported");
            lock(_frameDecoder)
            {
                EnsureSharedBufferSize(width, height);

                // decodeStatus is assigned by DecodeFrame before the result is checked, so the
                // caller receives it even when null is returned.
                if (_frameDecoder.DecodeFrame(h264Buffer, _sharedMemoryBytes, out decodeStatus) != 0)
                    return null;

                return encodeBitmapStream(width, height, _sharedMemoryBytes);
            }
        }

        /// <summary>
        /// Internal helper to assemble the payload of the stream for the encoded bitmap using the width, height and shared memory bitmap that has no bitmap header
        /// The function adds the bitmap file header and the bitmap info header to the bitmap coding
        /// </summary>
        /// <param name="width">The width in pixel of the output graphic</param>
        /// <param name="height">The height in pixel of the output graphic</param>
        /// <param name="bitmapBytes">The byte array containing bitmap data</param>
        /// <returns>An stream containing the bitmap data</returns>
        private static Stream encodeBitmapStream(int width, int height, byte[] bitmapBytes)
        {
            // make BMP file on the fly
            var fileHeader = new BitmapFileHeader();
            var infoHeader = new BitmapInfoHeader();
            // 0x4D42 is "BM" stored little-endian, the signature a BMP file must start with.
            fileHeader.FileType = 0x4D42;
            // FileSize holds only the file header size, not the header plus pixel data.
            fileHeader.FileSize = Marshal.SizeOf(typeof(BitmapFileHeader));
            fileHeader.Reserved1 = 0;
            fileHeader.Reserved2 = 0;
            // Pixel data follows both headers directly; with Pack = 1 this is 14 + 40 = 54 bytes.
            fileHeader.DataOffset = Marshal.SizeOf(typeof(BitmapFileHeader)) + Marshal.SizeOf(typeof(BitmapInfoHeader));

            int dataIndex = 0;

            infoHeader.InfoSize = Marshal.SizeOf(typeof(BitmapInfoHeader));
            infoHeader.Width = width;
            // A negative height marks a top-down bitmap, so the first row in the buffer is the top
            // of the image.
            infoHeader.Height = -height;
            infoHeader.Planes = 1;
            infoHeader.BitCount = 32;
            infoHeader.Compression = 0;
            // 32 bits per pixel gives 4 bytes per pixel and no row padding; for example, 640 x 480
            // gives 1,228,800 bytes.
            infoHeader.ImageSize = width * height * 4;
            infoHeader.XPelsPerMeter = 0;
            infoHeader.YPelsPerMeter = 0;
            infoHeader.ColorsUsed = 0;
            infoHeader.ColorsImportant = 0;

            byte[] bitmapHeaderBytes = new byte[Marshal.SizeOf(typeof(BitmapFileHeader))];
            GCHandle gcHeader = GCHandle.Alloc(bitmapHeaderBytes, GCHandleType.Pinned);
            // The handle pins the array so the struct can be written into its memory; it is freed
            // right after, once the bytes are filled.
            Marshal.StructureToPtr(fileHeader, gcHeader.AddrOfPinnedObject(), true);
            gcHeader.Free();

            byte[] infoHeaderBytes = new byte[Marshal.SizeOf(typeof(BitmapInfoHeader))];
            GCHandle gcInfoHeader = GCHandle.Alloc(infoHeaderBytes, GCHandleType.Pinned);
            Marshal.StructureToPtr(infoHeader, gcInfoHeader.AddrOfPinnedObject(), true);
            gcInfoHeader.Free();

            //Copy into this buffer to create a valid stream
            var buffer = new byte[bitmapHeaderBytes.Length + infoHeaderBytes.Length + infoHeader.ImageSize];
            Array.Copy(bitmapHeaderBytes, 0, buffer, dataIndex, bitmapHeaderBytes.Length);
            dataIndex += bitmapHeaderBytes.Length;
            Array.Copy(infoHeaderBytes, 0, buffer, dataIndex, infoHeaderBytes.Length);
            dataIndex += infoHeaderBytes.Length;
            // This copies exactly ImageSize bytes, so bitmapBytes must hold at least width *
            // height * 4 bytes; EnsureSharedBufferSize provides that for the decode paths.
            Array.Copy(bitmapBytes, 0, buffer, dataIndex, infoHeader.ImageSize);

            // The stream is read-only and publicly visible, so callers can get the whole BMP via
            // GetBuffer without a copy.
            return new MemoryStream(buffer, 0, buffer.Length, false, true);
        }


        /// <summary>
        /// Internal helper to ensure that the buffer for bitmap decoding is large enough to fit the requested image
        /// </summary>
        /// <param name="width">The width in pixel of the bitmap</param>
        /// <param name="height">The height in pixel of the bitmap</param>
        private void EnsureSharedBufferSize(int width, int height)
        {
            // The buffer only ever grows, and a later smaller frame reuses the larger array. width
            // * height * 4 is computed in int and can overflow for very large sizes.
            if ( _sharedMemoryBytes.Length < width * height * 4 )
                _sharedMemoryBytes = new byte[width * height * 4];
        }

        private readonly Common.Bridge.ProxySensor _proxySensor;
        private readonly ISsiVisionProxy _ssiVision;

        /// <summary>
        /// New Vision System changed to H264 frame transfer
        /// Create a H264 video frame decoder to handle video stream
        /// </summary>
        private IFrameDecoderProxy _frameDecoder = null;

        /// <summary>
        /// List of instantiated camera instances
        /// </summary>
        private readonly List<Interfaces.Vision.Camera.ICamera> _cameras = new List<Interfaces.Vision.Camera.ICamera>();


        /// <summary>
        /// New Vision System changed to H264 frame transfer
        /// Create a buffer to which the decoded bitmap is written without any bitmap headers
        /// </summary>
        private byte[] _sharedMemoryBytes = new byte[4 * 1024 * 1024];


        /// <summary>
        /// Pack = 1 removes padding so the struct is 14 bytes, the on-disk size of the BMP file
        /// header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BitmapFileHeader
        {
            public Int16 FileType;
            public Int32 FileSize;
            public Int16 Reserved1;
            public Int16 Reserved2;
            public Int32 DataOffset;
        }


        /// <summary>
        /// The field order and sizes give the 40-byte BMP info header layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct BitmapInfoHeader
        {
            public Int32 InfoSize;
            public Int32 Width;
            public Int32 Height;
            public Int16 Planes;
            public Int16 BitCount;
            public Int32 Compression;
            public Int32 ImageSize;
            public Int32 XPelsPerMeter;
            public Int32 YPelsPerMeter;
            public Int32 ColorsUsed;
            public Int32 ColorsImportant;
        };
    }
}
