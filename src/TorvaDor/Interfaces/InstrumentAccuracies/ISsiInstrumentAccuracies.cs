using System.Collections.Generic;

namespace TorvaDor.Interfaces.InstrumentAccuracies
{
    /// <summary>
    /// Reads the accuracies of the instrument, also per accuracy profile.
    /// </summary>
    public interface ISsiInstrumentAccuracies : ISsiInterface
    {
        IInstrumentAccuracy GetAccuracy();

        IEnumerable<InstrumentAccuracyProfile> ListSupportedProfile();

        bool IsSupported(InstrumentAccuracyProfile profile);

        IInstrumentAccuracy GetAccuracyFromProfile(InstrumentAccuracyProfile profile);
    }
}
