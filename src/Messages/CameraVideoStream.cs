/*
 * Turns a vision driver's video stream into camera video updates and handles starting, changing
 * and stopping that stream. The device delivers frame buffers through ProcessFrame, which forwards
 * them only while VideoStreamingState is Starting or Streaming. On Windows each buffer goes
 * through the FFMpegH264Decoder and comes out as raw BGR; on other platforms the buffer is passed
 * on as MJpeg. StartVideo sets up the decoder before sending parameters to the device, and
 * stopping closes it. Start, change and stop each run between _xnp.BeginOperation and
 * ExitBusyState, and _xnp.CameraInfo records which camera last started streaming.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Vision.Video;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Video;
using TorvaDor.DriverCommon.Interfaces.Vision;
using System.Linq.Expressions;
using TorvaDor.Interfaces;
using System.Runtime.InteropServices;
using System.Collections;
using TBrimeto.Ssi.Driver.SXSeries;

namespace Messages
{
    class CameraVideoStream : CameraFeatureVideoBase
    {
        private readonly VisionDriver _xnp;
        private readonly ImagingCameraBase _owner;

        /// <summary>
        /// Zoom preset attached to every frame; it is read back from the device after each start or
        /// change.
        /// </summary>
        private int videoZoomArrayIndex = 0;

        /// <summary>
        /// Created only on Windows and null on other platforms, so every use sits behind the same
        /// platform check.
        /// </summary>
        private FFMpegH264Decoder this_all_suck;

        public CameraVideoStream(VisionDriver xnp, ImagingCameraBase owner)
        {
            bool isWindows = RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
            if (isWindows)
            {
                this_all_suck = new FFMpegH264Decoder();
            }
            this._xnp = xnp;
            // When the connection reports Connected, a Streaming state is dropped to Closed, so
            // StartVideo must be called again; other states are left unchanged.
            xnp.ConnectionStateChanged += (sender, e) =>
            {
                // Maintain our state as best as we can
                if (e.ConnectionState == ConnectionState.Connected)
                {
                    if (VideoStreamingState == StreamingState.Streaming)
                    {
                        VideoStreamingState = StreamingState.Closed;
                    }
                }
            };
            // An SsiException from stopping is passed to NotifyError rather than thrown out of the
            // event handler; other exception types still propagate.
            xnp.DisconnectRequested += (sender, args) =>
            {
                try
                {
                    StopVideo();
                }
                catch (SsiException e)
                {
                    this._xnp.NotifyError(e);
                }
            };
            this._owner = owner;
        }

        internal void ProcessFrame(byte[] buffer, DocumentRecord Size, WhiteBalanceType whiteBalanceType)
        {
            // Frames that arrive while Closed or Stopping are dropped; Starting is accepted
            // because the device is started inside StartVideo before the state becomes Streaming.
            if (VideoStreamingState != StreamingState.Streaming && VideoStreamingState != StreamingState.Starting)
            {
                return;
            }
            // Writes the NAL headers found in the buffer to the debug log.
            DecodeH264Header(buffer);
            ImageFormatType imgFmt;
            Stream stm;
            bool isWindows = RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
            if (isWindows)
            {
                imgFmt = ImageFormatType.RawBgr;
                stm = this_all_suck.PushData(buffer);
                // A null stream from the decoder means this buffer gave no image, so no update is
                // raised.
                if (stm == null)
                {
                    return;
                }
            } else
            {
                imgFmt = ImageFormatType.MJpeg;
                stm = new MemoryStream(buffer);

            }

            var args = new VideoStreamingUpdateEventArgs(
                new ImageCapture(imgFmt, stm, whiteBalanceType, Size, _owner.Properties, videoZoomArrayIndex, 0));
            base.OnVideoUpdate(args);
        }

        private string getHexString(byte[] data, int from, int len)
        {
            // The end is clamped to the buffer: with 10 bytes, from 8 and len 4, endIdx is 10 and
            // two bytes are printed; if from is past the end, the result is empty.
            int endIdx = data.Length > (from + len) ? from + len : data.Length;
            StringBuilder sb = new StringBuilder();
            for (int i = from; i < endIdx; i++)
                sb.AppendFormat("{0:X2} ", data[i]);

            return sb.ToString();
        }

        private string h264_header_tostr(byte header)
        {
            // Splits an H.264 NAL header byte into its forbidden-zero bit, two ref-idc bits and
            // five type bits; 0x65 gives fz=0, nal_ref_idc=3, nal_unit_type=5.
            byte fz = (byte)((header & 0x80) >> 7);
            byte nal_ref_idc = (byte)((header & 0x60) >> 5);
            byte nal_unit_type = (byte)(header & 0x1f);
            return string.Format("fz={0} nal_ref_idc={1} nal_unit_type={2}", fz, nal_ref_idc, nal_unit_type);
        }

        private byte getNAL(byte header)
        {
            return (byte)((header) & 0x1f);
        }

        // Check H264 data, true if an IDR slice is found before a non-IDR slice
        private bool DecodeH264Header(byte[] data)
        {
            int i = 0;
            byte nalType;
            // Only four-byte 00 00 00 01 start codes are matched. The bound keeps data[i + 4]
            // inside the array, and buffers shorter than five bytes return false. Other NAL types
            // such as parameter sets do not stop the scan; the first type 1 or type 5 found
            // decides the result.
            while (i < data.Length - 4)
            {
                if (data[i] == 0 && data[i + 1] == 0 && data[i + 2] == 0 && data[i + 3] == 1)
                {
                    // 00 00 00 01 found, decode header
                    _xnp.DebugLog("H264", "Header found at {0}={1} [{2}]", i, getHexString(data, i + 4, 4), h264_header_tostr(data[i + 4]));
                    nalType = getNAL(data[i + 4]);
                    if (nalType == 1)
                    {
                        return false;
                    }
                    else if (nalType == 5)
                    {
                        return true;
                    }
                }

                i++;
            }

            return false;
        }

        public override void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            if (captureParameters == null)
            {
                throw new ArgumentNullException("captureParameters");
            }

            // SingleOrDefault throws if more than one zoom parameter is given. With no zoom
            // parameter, step 1 is checked. A rejected zoom throws before any busy state is
            // entered.
            var zoomParam = captureParameters.OfType<ICaptureParameterVideoDigitalZoom>().SingleOrDefault();
            int zoomArrIdx = zoomParam == null ? 1 : zoomParam.ZoomStep;
            if (!_xnp.Device.CanAdjustZoom(_owner.CameraInfo, zoomArrIdx))
            {
                throw new NotSupportedModeException("Tele camera not compatible with laser pointer");
            }

            _xnp.Device.NotifyBotStart();

            try
            {
                _xnp.BeginOperation("StartVideo");

                VideoStreamingState = StreamingState.Starting;

                // Process change.
                IVideoCaptureParameter[] vcPs = captureParameters.ToArray();

                // The decoder is sized to the requested resolution, or to the preview default,
                // before the device is told to stream, so that the first frames can be decoded.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    // Windows = Latest can do
                    var resParam = vcPs.OfType<ICaptureParameterVideoResolution>().SingleOrDefault();
                    var res = resParam != null ? resParam.Resolution : CaptureDefaults.PreviewResolution;
                    this_all_suck.InitDecoder(res.Width, res.Height);
                }

                _xnp.Device.SetVideoParameters(vcPs, _owner.CameraInfo);

                // The zoom preset comes from the device, not from the requested step.
                videoZoomArrayIndex = _xnp.Device.GetCurrentZoomPreset(_owner.CameraInfo);
                // Marks this camera as the one streaming; StopVideo acts only when this still
                // matches.
                _xnp.CameraInfo = _owner.CameraInfo;
                VideoStreamingState = StreamingState.Streaming;
            }
            catch (Exception e)
            {
                // A failed start goes back to Closed. The finally block still leaves the busy
                // state whether or not the start succeeded.
                VideoStreamingState = StreamingState.Closed;
                _xnp.LogAndThrowException(Logger.GetMethodName(), e, "");
            }
            finally
            {
                _xnp.ExitBusyState();
            }
        }

        private void InternalStopVideo(CameraInformation cameraInfo)
        {
            try
            {
                _xnp.BeginOperation("StopVideo");

                // #PROTOCOL.PROCESS.PRE
                VideoStreamingState = StreamingState.Stopping;
                _xnp.Device.StopVideo(cameraInfo);

                // #PROTOCOL.PROCESS.POST
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    this_all_suck.CloseDecoder();
                }


                VideoStreamingState = StreamingState.Closed;
            }
            catch (Exception e)
            {
                // A failed stop puts the state back to Streaming, because the stream is treated as
                // still running.
                VideoStreamingState = StreamingState.Streaming;
                _xnp.LogAndThrowException(Logger.GetMethodName(), e, "");
            }
            finally
            {
                _xnp.ExitBusyState();
            }
        }

        public override void StopVideo()
        {
            // If another camera started streaming more recently, stopping from this owner does
            // nothing.
            if (_xnp.CameraInfo == _owner.CameraInfo)
            {
                InternalStopVideo(_owner.CameraInfo);
            }
        }

        public override void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            if (captureParameters == null)
            {
                throw new ArgumentNullException("captureParameters");
            }

            var zoomParam = captureParameters.OfType<ICaptureParameterVideoDigitalZoom>().SingleOrDefault();
            int zoomArrIdx = zoomParam == null ? 1 : zoomParam.ZoomStep;
            if (!_xnp.Device.CanAdjustZoom(_owner.CameraInfo, zoomArrIdx))
            {
                throw new NotSupportedModeException("Tele camera not compatible with laser pointer");
            }

            // Unlike StartVideo, this method requires the stream to be running already and throws
            // inside the try if it is not, so the exception is logged and the busy state is still
            // left.
            _xnp.BeginOperation("ChangeVideo");

            try
            {
                if (VideoStreamingState != StreamingState.Streaming)
                {
                    throw new NotSupportedModeException("Video not running!");
                }
                // Process change.
                IVideoCaptureParameter[] vcPs = captureParameters.ToArray();
                var result = _xnp.Device.ApplyVideoParameters(vcPs.ToArray<IVideoCaptureParameter>(),
                    _owner.CameraInfo);
                // The zoom index is refreshed before the result is checked, so it follows the
                // device even when applying the parameters failed.
                videoZoomArrayIndex = _xnp.Device.GetCurrentZoomPreset(_owner.CameraInfo);
                if (!result.Succeeded)
                {
                    throw _xnp.CreateRequestExceptionNoContext(result.Status, result.Outcome, null);
                }
            }
            catch (Exception e)
            {
                _xnp.LogAndThrowException(Logger.GetMethodName(), e, "");
            }
            finally
            {
                _xnp.ExitBusyState();
            }

        }

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            // Joins the image feature's parameter types with the three video types. A type the
            // image feature already lists appears twice, which IsSupported tolerates.
            var supported = _owner.ImageFeature.ListSupportedCaptureParameterTypes().ToList();
            supported.Add(CaptureParameterType.VideoQuality);
            supported.Add(CaptureParameterType.VideoDigitalZoom);
            supported.Add(CaptureParameterType.VideoResolution);
            return supported;
        }

        public override bool IsSupported(CaptureParameterType type)
        {
            return ListSupportedCaptureParameterTypes().Contains(type);
        }

        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
        {
            if (!IsSupported(type))
            {
                throw new ArgumentException("Unsupported capture parameter type.", "type");
            }

            switch (type)
            {
                case CaptureParameterType.VideoDigitalZoom:
                    // While streaming, the offered step is the device's current preset; otherwise
                    // it is 1, the same default StartVideo uses when no zoom parameter is given.
                    int step = VideoStreamingState == StreamingState.Streaming
                        ? _xnp.Device.GetCurrentZoomPreset(_owner.CameraInfo)
                        : 1;
                    return new CaptureParameterVideoDigitalZoom(
                        _xnp.Device.GetZoomScales(_owner.CameraInfo), step);

                case CaptureParameterType.VideoQuality:
                    return new CaptureParameterVideoQuality(_xnp.Device.GetDefaultVideoQuality());


                case CaptureParameterType.VideoResolution:
                    // The preview resolution is the only choice offered and is also the default.
                    return new CaptureParameterVideoResolution(new Resolution[]
                    {CaptureDefaults.PreviewResolution}, CaptureDefaults.PreviewResolution);

                default:
                    // Any other supported type comes from the image feature, which is where the
                    // rest of the list came from.
                    return _owner.ImageFeature.CreateCaptureParameter(type);
            }
        }
    }
}
