/*
 * Holds the panorama resolution and keeps it within a fixed set of supported resolutions. The
 * constructor snapshots that set and rejects a default that is not in it. It then assigns the
 * default through the Resolution setter, which repeats the same membership check on every later
 * change, so the stored value is always one of the snapshot's entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Panorama;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterPanoramaResolution : ICaptureParameterPanoramaResolution
    {
        #region Fields
        private readonly PanoramaResolution[] _supportedResolutions;
        private PanoramaResolution _resolution;
        #endregion

        #region Constructor

        public CaptureParameterPanoramaResolution(PanoramaResolution defaultResolution, IEnumerable<PanoramaResolution> supportedResolutions)
        {
            // The array must be filled before Resolution is assigned, since the setter's
            // IsSupported call reads it; copying also detaches the set from later changes to the
            // caller's collection.
            _supportedResolutions = supportedResolutions.ToArray();
            if (!_supportedResolutions.Contains(defaultResolution))
            {
                // An empty supported list always lands here, because no default can be contained
                // in it.
                throw new ArgumentException("Default resolution must be supported");
            }

            Resolution = defaultResolution;
        }

        #endregion

        #region Properties
        public CaptureParameterType Type { get { return CaptureParameterType.PanoramaResolution; } }
        #endregion

        #region Public functions
        public IEnumerable<PanoramaResolution> ListSupportedResolutions()
                {
            return _supportedResolutions;
        }

        public bool IsSupported(PanoramaResolution resolution)
        {
            return _supportedResolutions.Contains(resolution);
        }

        public PanoramaResolution Resolution
        {
            get { return _resolution; }
            set
            {
                if (!IsSupported(value))
                {
                    throw new ArgumentException("Resolution is not supported.");
                }

                _resolution = value;
            }
        }
        #endregion
    }
}
