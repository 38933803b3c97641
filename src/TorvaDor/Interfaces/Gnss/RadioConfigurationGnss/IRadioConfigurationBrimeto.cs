using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// A radio configuration with over-the-air speed and output power.
    /// </summary>
    public interface IRadioConfigurationBrimeto : IRadioConfigurationGnss
    {
        IEnumerable<int> ListSupportedSpeedRates();
        bool IsSupported(int speed);
        int Speed { get; set; }
        IEnumerable<double> ListSupportedOutputPowerModes();
        bool IsSupported(double outputPower);
        double OutputPower { get; set; }
    }
}
