using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    /// Focusing mode.
    /// </summary>
    public interface IServoFocusAdvancedParameterFocusMode : IServoFocusAdvancedParameter
    {
        FocusMode Mode { get; set; }
        IEnumerable<FocusMode> ListSupportedFocusModes();
        bool IsSupported(FocusMode focusMode);
    }
}
