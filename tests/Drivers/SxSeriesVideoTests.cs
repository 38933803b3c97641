using System.Collections.Generic;
using System.IO;
using System.Threading;
using Messages;
using TorvaDor;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Video;
using Xunit;

namespace Tests.Drivers
{
    /// <summary>
    /// The SX-Series video stream through the host, on the stand-in instrument, decoded by the
    /// driver's H.264 decoder (stubs/H264Decoder).
    /// </summary>
    [Collection("SxSeries")]
    public class SxSeriesVideoTests
    {
        [Fact]
        public void StreamsWhatTheTelescopeSeesZoomedAndStops()
        {
            using (var instrument = SxInstrument.Start(0))
            using (var sensor = SxSeriesTests.Create())
            {
                SxSeriesTests.Connect(sensor, instrument);
                var servo = sensor.GetInterface<ISsiServo>();
                var turn = (ITurnToParameterAngle)servo.CreateTurnToParameter(TurnToParameterType.Angle);
                turn.Angles = new SphericalAngles(0.5, 1.55);
                servo.TurnTo(turn);

                var vision = sensor.GetInterface<ISsiVision>();
                var video = vision.GetCamera(CameraInformation.Tele).GetFeature(CameraFeatureType.Video);
                Assert.Throws<TorvaDor.NotSupportedModeException>(() => video.ChangeVideo(new IVideoCaptureParameter[0]));
                var frames = new List<byte[]>();
                video.VideoUpdate += (s, e) =>
                {
                    var frame = new MemoryStream();
                    ((IImageCapture)e.Image).Stream.CopyTo(frame);
                    lock (frames) frames.Add(frame.ToArray());
                };
                video.StartVideo(new IVideoCaptureParameter[0]);
                Assert.True(SpinWait.SpinUntil(() => frames.Count > 2, 5000));
                vision.CreateH264Decoder();
                // The prism at the middle of the 40 x 30 frame, the ground at the corner.
                Assert.Equal(255, Pixel(vision, frames, 20, 15));
                Assert.Equal(128, Pixel(vision, frames, 0, 0));

                var zoom = (ICaptureParameterVideoDigitalZoom)video.CreateCaptureParameter(CaptureParameterType.VideoDigitalZoom);
                zoom.ZoomStep = 6;
                video.ChangeVideo(new IVideoCaptureParameter[] { zoom });
                Assert.True(SpinWait.SpinUntil(() => Pixel(vision, frames, 0, 0) == 255, 5000));

                video.StopVideo();
                Assert.Equal(StreamingState.Closed, video.VideoStreamingState);
                int count = frames.Count;
                Thread.Sleep(500);
                Assert.Equal(count, frames.Count);
                sensor.Disconnect();
            }
        }

        // A pixel's blue of the last frame decoded (a 32-bit top-down bitmap).
        private static int Pixel(ISsiVision vision, List<byte[]> frames, int column, int row)
        {
            byte[] last;
            lock (frames) last = frames[frames.Count - 1];
            var bitmap = new MemoryStream();
            vision.DecodeH264Frame(last, 40, 30).CopyTo(bitmap);
            return bitmap.ToArray()[54 + (row * 40 + column) * 4];
        }
    }
}
