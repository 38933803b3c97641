using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A prism target with working modes and a lock state.
    /// </summary>
    public interface IPrismAdvancedTarget : IPrismTarget
    {
        WorkingMode WorkingMode { get; set; }
        TargetState State { get; }
        IEnumerable<WorkingMode> ListSupportedWorkingModes();
        bool IsSupported(WorkingMode workingMode);
    }
}
