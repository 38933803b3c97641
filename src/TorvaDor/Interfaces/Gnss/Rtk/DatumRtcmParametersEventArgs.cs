using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Carries datum transformation parameters received in RTCM messages.
    /// </summary>
    public class DatumRtcmParametersEventArgs : EventArgs
    {
        public DatumRtcmParametersEventArgs(IDatumRtcmParameters parameters)
        {
            Parameters = parameters;
        }

        public IDatumRtcmParameters Parameters { get; private set; }
    }
}
