/*
 * Wraps a target proxy as a passive multi-track advanced prism target; it derives from
 * PrismAdvancedTarget rather than PrismIdTarget and adds no members.
 */
namespace CalibrationBridge
{
    using TorvaDor.DriverProxy.TotalStation.Wrapper;
    using TorvaDor.Interfaces.TotalStation.Targets;

    internal class PassiveMultiTrackTarget : PrismAdvancedTarget, IBrimetoMultiTrackPassiveTarget, ITarget, IPrismTarget, IPrismAdvancedTarget
    {
        protected internal PassiveMultiTrackTarget(ITargetProxy targetProxy, TargetType targetType) : base(targetProxy, targetType)
        {
        }
    }
}
