using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Raised when an NTRIP connection cannot be set up; the flags say why.
    /// </summary>
    public class NTRIPSetupException : Exception
    {
        public NTRIPSetupException(bool hasSetupFailed, bool isAuthorizationFaulty, bool isMountpointWrong, bool isOtherFailure)
            : base("NTRIP setup failed.")
        {
            HasSetupFailed = hasSetupFailed;
            IsAuthorizationFaulty = isAuthorizationFaulty;
            IsMountpointWrong = isMountpointWrong;
            IsOtherFailure = isOtherFailure;
        }

        public bool HasSetupFailed { get; private set; }
        public bool IsAuthorizationFaulty { get; private set; }
        public bool IsMountpointWrong { get; private set; }
        public bool IsOtherFailure { get; private set; }
    }
}
