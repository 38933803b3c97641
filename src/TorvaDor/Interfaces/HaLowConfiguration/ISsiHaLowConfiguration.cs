using System.Collections.Generic;

namespace TorvaDor.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// Reads and sets the Wi-Fi HaLow (sub-GHz WLAN) settings of the sensor.
    /// </summary>
    public interface ISsiHaLowConfiguration : ISsiInterface
    {
        bool IsSupported(HaLowParameterType haLowParameterType);

        IEnumerable<HaLowParameterType> ListSupportedHaLowParameterTypes();

        IHaLowParameter CreateHaLowParameter(HaLowParameterType parameterType);

        void SetHaLowSettings(HaLowSettings settings);

        HaLowSettings GetHaLowSettings();
    }
}
