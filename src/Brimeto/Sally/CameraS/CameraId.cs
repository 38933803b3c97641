namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// This enumerated type defines the available identifiers for
    /// CX image sensors.
    /// </summary>
    internal enum CameraId : byte
    {
        /// <summary>
        /// Return this for unknown image sensors.
        /// </summary>
        IllegalCameraId = 0,
        /// <summary>
        /// The internal overview camera.
        /// </summary>
        OverviewCamera = 4,
        /// <summary>
        /// The internal tele-camera.
        /// </summary>
        TeleCamera = 5,
        /// <summary>
        /// The internal measurement (image match) camera.
        /// </summary>
        MeasureCamera = 6,
        /// <summary>
        /// An external, plugged in, panorama camera.
        /// </summary>
        PanoramaCamera = 7,
        /// <summary>
        /// An external, plugged in, plummet camera.
        /// </summary>
        PlummetCamera = 8,
        /// <summary>
        /// An external, plugged in, bundle camera.
        /// </summary>
        BundleCam = 9,
    }
}
