using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// An active Brimeto 360 target.
    /// </summary>
    public interface IBrimeto360Target : IPrismIdTarget
    {
        Brimeto360CheckIdMode CheckIdMode { get; set; }
        IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes();
    }
}
