/*
 * Wraps a direct-reflex target. Each property looks up the direct-reflex proxy from ProxyObject
 * and forwards to it, so the laser pointer state is held only by the proxy.
 */
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge
{
    internal class DirectReflexTarget : TargetBase, IDirectReflexTarget
    {
        protected internal DirectReflexTarget(ITargetProxy proxyObject, TargetType targetTypes) : base(proxyObject, targetTypes)
        {
        }

        public bool UseLaserPointer
        {
            get => ITargetProxy.getDirectReflexTarget(ProxyObject).getLaserPointerActive();

            set => ITargetProxy.getDirectReflexTarget(ProxyObject).setLaserPointerActive(value);
        }

        /// <summary>
        /// Reports whether the pointer exists. This is separate from UseLaserPointer, which reports
        /// or switches whether it is active.
        /// </summary>
        public bool IsLaserSupported => ITargetProxy.getDirectReflexTarget(ProxyObject).getLaserPointerSupported();
    }
}
