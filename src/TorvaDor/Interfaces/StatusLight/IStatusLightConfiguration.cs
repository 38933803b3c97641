using System.Collections.Generic;

namespace TorvaDor.Interfaces.StatusLight
{
    /// <summary>
    /// The configuration of one status light; Brightness is in percent.
    /// </summary>
    public interface IStatusLightConfiguration
    {
        StatusLightType LightType { get; }

        IEnumerable<StatusLightState> ListSupportedStatusLightStates();

        bool IsSupported(StatusLightState state);

        StatusLightState LightState { get; set; }

        int Brightness { get; set; }
    }
}
