using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Carries grid residuals received in RTCM messages.
    /// </summary>
    public class DatumRtcmGridResidualsEventArgs : EventArgs
    {
        public DatumRtcmGridResidualsEventArgs(IDatumRtcmGridResiduals residuals)
        {
            Residuals = residuals;
        }

        public IDatumRtcmGridResiduals Residuals { get; private set; }
    }
}
