using System.Collections.Generic;
using System.IO;
using TorvaDor.Interfaces.Vision.Camera;

namespace TorvaDor.Interfaces.Vision
{
    /// <summary>
    /// The vision feature of a sensor: its cameras and the H.264 frame decoder.
    /// </summary>
    public interface ISsiVision : ISsiInterface
    {
        IEnumerable<CameraInformation> ListAvailableCameras();
        bool HasCamera(CameraInformation cameraInformation);
        ICamera GetCamera(CameraInformation cameraInformation);

        void CreateH264Decoder();
        Stream DecodeH264Frame(byte[] h264Buffer, int width, int height);
        Stream DecodeH264Frame(byte[] h264Buffer, int width, int height, out int decodeStatus);
    }
}
