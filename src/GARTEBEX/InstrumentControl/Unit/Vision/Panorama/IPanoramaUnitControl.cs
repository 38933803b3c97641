/*
 * Declares panorama capture over a frame. The five Create methods produce frame shapes.
 * StartPanorama takes a CameraType, an IFrame and an optional IPanoramaOption collection, and
 * Estimate takes the same arguments and returns an EstimateResult. StopPanorama ends the run.
 * Images arrive as IBasicImageData through callbacks, and PanoramaState is both a property and a
 * callback.
 */
using GARTEBEX.InstrumentControl.Unit.Frame;
using GARTEBEX.InstrumentControl.Unit.Image;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl.Unit.Vision.Panorama
{
    public interface IPanoramaUnitControl : IUnitControl, IDisposable
    {
        #region Properties

        PanoramaState PanoramaState { get; }

        #endregion

        #region Methods

        IRectangularFrame CreateRectangularFrame();
        IPolygonalFrame CreatePolygonalFrame();
        IRingFrame CreateRingFrame();
        IDomeFrame CreateDomeFrame();
        IGroundFrame CreateGroundFrame();

        /// <summary>
        /// Both forms return false rather than an exception type in their signature; option
        /// defaults to null.
        /// </summary>
        bool StartPanorama(CameraType cameraType, IFrame frame, OptionCollection<IPanoramaOption> option = null);
        Task<bool> StartPanoramaAsync(CameraType cameraType, IFrame frame, OptionCollection<IPanoramaOption> option = null);

        bool StopPanorama();
        Task<bool> StopPanoramaAsync();

        EstimateResult Estimate(CameraType cameraType, IFrame frame, OptionCollection<IPanoramaOption> option = null);
        Task<EstimateResult> EstimateAsync(CameraType cameraType, IFrame frame, OptionCollection<IPanoramaOption> option = null);

        bool IsSupported(CameraType cameraType);
        /// <summary>
        /// Frame support here is checked per camera, unlike IScanUnitControl, whose
        /// IsSupported(FrameType) takes no camera.
        /// </summary>
        bool IsSupported(CameraType cameraType, FrameType frameType);
        bool IsSupported(CameraType cameraType, WhiteBalanceType whiteBalance);
        bool IsSupported(CameraType cameraType, ResolutionType resolution);
        IEnumerable<CameraType> ListSupportedCameraTypes();
        IEnumerable<FrameType> ListSupportedFrameTypes(CameraType cameraType);
        IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes(CameraType cameraType);
        IEnumerable<ResolutionType> ListSupportedResolutionTypes(CameraType cameraType);

        #endregion

        #region Events

        void RegisterEvent(Action<IBasicImageData> eventAction);
        void UnregisterEvent(Action<IBasicImageData> eventAction);

        void RegisterEvent(Action<PanoramaState> eventAction, bool doInitNotify = true);
        void UnregisterEvent(Action<PanoramaState> eventAction);

        #endregion
    }
}
