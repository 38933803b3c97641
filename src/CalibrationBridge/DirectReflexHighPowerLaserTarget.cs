/*
 * Extends a direct-reflex target with a read-only laser offset. Each read looks up the
 * high-power-laser proxy from the shared ProxyObject.
 */
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge
{
    internal class DirectReflexHighPowerLaserTarget : DirectReflexTarget, IDirectReflexHighPowerLaserTarget
    {
        protected internal DirectReflexHighPowerLaserTarget(ITargetProxy proxyObject, TargetType targetTypes) : base(proxyObject, targetTypes)
        {
        }

        public double LaserOffset => ITargetProxy.getDirectReflexHighPowerLaserTarget(ProxyObject).getLaserOffset();
    }
}
