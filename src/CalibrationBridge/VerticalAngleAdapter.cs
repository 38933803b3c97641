/*
 * Adapts a turn-to vertical-angle parameter proxy to TurnToParameterVerticalAngle. The setter
 * keeps the base value and the device proxy in step, and UpdateFromProxy pulls the device value
 * back into the base.
 */
using System;
using TorvaDor.DriverCommon.Interfaces.Servo;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge;

internal class VerticalAngleAdapter : TurnToParameterVerticalAngle, IProxyObjectHolder<ITurnToParameterProxy>
{
    private ITurnToParameterProxy proxyObject;

    public VerticalAngleAdapter(ITurnToParameterProxy proxy)
        : base(0.0, Math.PI, Math.PI, Math.PI * 2.0)
    {
        ProxyObject = proxy;
        UpdateFromProxy();
    }

    public override double VerticalAngle
    {
        get
        {
            return base.VerticalAngle;
        }
        set
        {
            // The base is updated first, so its handling of the value runs before the same value
            // is written to the proxy.
            base.VerticalAngle = value;
            ITurnToParameterProxy.getTurnToParameterVerticalAngle(ProxyObject).setVerticalAngle(value);
        }
    }

    public ITurnToParameterProxy ProxyObject
    {
        get
        {
            return proxyObject;
        }
        private set
        {
            proxyObject = value;
        }
    }

    public void UpdateFromProxy()
    {
        // This writes through base.VerticalAngle rather than the overriding property, so
        // refreshing from the proxy does not send the value straight back to the device.
        base.VerticalAngle = ITurnToParameterProxy.getTurnToParameterVerticalAngle(ProxyObject).getVerticalAngle();
    }
}
