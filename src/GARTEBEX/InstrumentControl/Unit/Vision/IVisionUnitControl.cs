/*
 * Declares camera control. Streaming starts for the current or a given CameraType with an optional
 * OptionCollection of IVisionOption, can be adjusted with SetStreamingParameters and is stopped;
 * frames arrive as IBasicImageData through registered callbacks. Read-only properties report the
 * camera, zoom, brightness, sharpness, white balance, focus, resolution and quality. The interface
 * gives none of them setters, and only focus has dedicated methods. Per-camera queries list
 * supported options, limits and types.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GARTEBEX.InstrumentControl.Unit.Image;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    public interface IVisionUnitControl : IUnitControl, IDisposable
    {
        #region Properties

        StreamingState StreamingState { get; }

        CameraType CameraType { get; }

        int ZoomLevel { get; }

        int Brightness { get; }

        int Sharpness { get; }

        WhiteBalanceType WhiteBalance { get; }

        FocusMode FocusMode { get; }

        Distance FocusDistance { get; }

        int FocusStep { get; }

        ResolutionType Resolution { get; }

        QualityType Quality { get; }

        #endregion

        #region Methods

        /// <summary>
        /// option defaults to null; this overload takes no CameraType, so the camera used is left
        /// to the implementation.
        /// </summary>
        bool StartStreaming(OptionCollection<IVisionOption> option = null);
        bool StartStreaming(CameraType cameraType, OptionCollection<IVisionOption> option = null);

        Task<bool> StartStreamingAsync(OptionCollection<IVisionOption> option = null);
        Task<bool> StartStreamingAsync(CameraType cameraType, OptionCollection<IVisionOption> option = null);

        bool StopStreaming();
        Task<bool> StopStreamingAsync();

        bool SetStreamingParameters(OptionCollection<IVisionOption> option);
        Task<bool> SetStreamingParametersAsync(OptionCollection<IVisionOption> option);

        bool SetFocusMode(FocusMode focusMode);

        bool FocusToDistance(Distance distance);
        Task<bool> FocusToDistanceAsync(Distance distance);

        bool FocusToStep(int step);
        Task<bool> FocusToStepAsync(int step);

        /// <summary>
        /// Returns one IBasicImageData, the same type the streaming callbacks receive;
        /// HasCaptureFeature(CameraType) is its support query.
        /// </summary>
        IBasicImageData Capture();
        Task<IBasicImageData> CaptureAsync();

        bool IsSupported(CameraType cameraType);
        OptionCollection<IVisionOption> ListSupportedOptions(CameraType cameraType);

        /// <summary>
        /// Zoom, brightness and sharpness limits are queried per CameraType as ints, matching the
        /// int ZoomLevel, Brightness and Sharpness properties.
        /// </summary>
        int GetMaximumZoomLevel(CameraType cameraType);
        int GetMinimumZoomLevel(CameraType cameraType);

        int GetMaximumBrightness(CameraType cameraType);
        int GetMinimumBrightness(CameraType cameraType);

        int GetMaximumSharpness(CameraType cameraType);
        int GetMinimumSharpness(CameraType cameraType);

        bool IsSupported(CameraType cameraType, WhiteBalanceType whiteBalance);
        bool IsSupported(CameraType cameraType, ResolutionType resolution);
        IEnumerable<CameraType> ListSupportedCameraTypes();
        IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes(CameraType cameraType);
        IEnumerable<ResolutionType> ListSupportedResolutionTypes(CameraType cameraType);

        bool HasFocusFeature(CameraType cameraType);
        bool HasCaptureFeature(CameraType cameraType);

        #endregion

        #region Events

        void RegisterEvent(Action<IBasicImageData> eventAction);
        void UnregisterEvent(Action<IBasicImageData> eventAction);

        /// <summary>
        /// doInitNotify defaults to true; the IBasicImageData overload has no such parameter.
        /// </summary>
        void RegisterEvent(Action<StreamingState> eventAction, bool doInitNotify = true);
        void UnregisterEvent(Action<StreamingState> eventAction);

        #endregion
    }
}
