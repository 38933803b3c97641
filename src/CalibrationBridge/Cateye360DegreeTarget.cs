/*
 * Implements the 360-degree cateye target interface and adds nothing of its own: all behaviour
 * comes from the advanced prism target base.
 */
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge
{
    internal class Cateye360DegreeTarget : PrismAdvancedTarget, ICateye360DegreeTarget
    {
        protected internal Cateye360DegreeTarget(ITargetProxy proxyObject, TargetType targetTypes) : base(proxyObject, targetTypes)
        {
        }
    }
}
