/*
 * Keeps the current video resolution next to the list of resolutions offered for video. The list
 * is stored as given and returned by ListSupportedResolutions, and IsSupported searches that same
 * sequence. The Resolution property, including the constructor's default, is held independently of
 * the list.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterVideoResolution : ICaptureParameterVideoResolution
    {
        #region Fields

        private readonly IEnumerable<Resolution> _supportedResolutions;
        private Resolution _resolution;

        #endregion

        #region Constructor

        public CaptureParameterVideoResolution(IEnumerable<Resolution> supportedResolutions, Resolution defaultResolution)
        {
            _supportedResolutions = supportedResolutions;
            Resolution = defaultResolution;
        }

        #endregion

        #region Properties

        public CaptureParameterType Type { get { return CaptureParameterType.VideoResolution; } }

        #endregion

        #region Public functions

        public IEnumerable<Resolution> ListSupportedResolutions()
        {
            return _supportedResolutions;
        }

        public bool IsSupported(Resolution videoResolution)
        {
            // Contains walks the stored sequence on every call, so a lazily produced sequence is
            // evaluated again each time; matching uses the element type's equality.
            return ListSupportedResolutions().Contains(videoResolution);
        }

        public Resolution Resolution
        {
            get { return _resolution; }
            set { _resolution = value; }
        }

        #endregion
    }
}
