using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A prism target with an ID.
    /// </summary>
    public interface IPrismIdTarget : IPrismAdvancedTarget
    {
        int TargetId { get; set; }
        IEnumerable<int> ListSupportedTargetIds();
    }
}
