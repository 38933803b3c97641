using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// A radio configuration with sensitivity, scrambler and error correction.
    /// </summary>
    public interface IRadioConfigurationPacificCrest : IRadioConfigurationBrimeto
    {
        IEnumerable<RadioSensitivityMode> ListSupportedSensitivityModes();
        bool IsSupported(RadioSensitivityMode sensitivity);
        RadioSensitivityMode Sensitivity { get; set; }
        bool ScramblerOn { get; set; }
        bool ErrorCorrectionOn { get; set; }
    }
}
