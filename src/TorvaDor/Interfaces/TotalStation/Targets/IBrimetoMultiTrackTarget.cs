using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// An active Brimeto MultiTrack target.
    /// </summary>
    public interface IBrimetoMultiTrackTarget : IPrismIdTarget
    {
        BrimetoMultiTrackCheckIdMode CheckIdMode { get; set; }
        IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes();
    }
}
