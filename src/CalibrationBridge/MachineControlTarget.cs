/*
 * Adapts a target proxy into a prism-ID target that also reports the machine-control multi-track
 * interface, adding nothing beyond the base constructor.
 */
namespace CalibrationBridge
{
    using TorvaDor.DriverProxy.TotalStation.Wrapper;
    using TorvaDor.Interfaces.TotalStation.Targets;

    internal class MachineControlTarget : PrismIdTarget, IBrimetoMultiTrackMachineControlTarget, IPrismIdTarget, ITarget, IPrismAdvancedTarget, IPrismTarget
    {
        protected internal MachineControlTarget(ITargetProxy targetProxy, TargetType targetType) : base(targetProxy, targetType)
        {
        }
    }
}
