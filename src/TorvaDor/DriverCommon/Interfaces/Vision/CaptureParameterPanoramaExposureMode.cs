/*
 * Holds the panorama exposure mode and keeps it within a fixed set of supported modes. The
 * constructor snapshots the supported modes and rejects a default that is not among them. It then
 * assigns the default through the ExposureMode setter, which repeats the membership test on every
 * later change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Panorama;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterPanoramaExposureMode : ICaptureParameterPanoramaExposureMode
    {
        #region Fields
        private readonly PanoramaExposureMode[] _supportedExposureModes;
        private PanoramaExposureMode _exposureMode;

        #endregion

        #region Constructor

        public CaptureParameterPanoramaExposureMode(PanoramaExposureMode defaultExposureMode, IEnumerable<PanoramaExposureMode> supportedExposureModes)
        {
            // Copying to an array fixes the set at construction; this must come before
            // ExposureMode is assigned, because the setter's IsSupported call reads this array.
            _supportedExposureModes = supportedExposureModes.ToArray();
            if (!_supportedExposureModes.Contains(defaultExposureMode))
            {
                // An empty supported list always ends here, since it cannot contain the default.
                throw new ArgumentException("Default exposure mode must be supported");
            }

            ExposureMode = defaultExposureMode;
        }

        #endregion

        #region Properties
        public CaptureParameterType Type { get { return CaptureParameterType.PanoramaExposureMode; } }
        #endregion

        #region Public functions
        public IEnumerable<PanoramaExposureMode> ListSupportedExposureModes()
                {
            return _supportedExposureModes;
        }

        public bool IsSupported(PanoramaExposureMode exposureMode)
        {
            return _supportedExposureModes.Contains(exposureMode);
        }

        public PanoramaExposureMode ExposureMode
        {
            get { return _exposureMode; }
            set
            {
                if (!IsSupported(value))
                {
                    throw new ArgumentException("ExposureMode is not supported.");
                }

                _exposureMode = value;
            }
        }
        #endregion
    }
}
