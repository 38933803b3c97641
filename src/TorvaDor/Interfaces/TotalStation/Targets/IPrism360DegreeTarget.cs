using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A 360 degree prism.
    /// </summary>
    public interface IPrism360DegreeTarget : IPrismAdvancedTarget
    {
        Prism360DegreeTargetLockMode TargetLockMode { get; set; }
        IEnumerable<Prism360DegreeTargetLockMode> ListSupportedTargetLockModes();
    }
}
