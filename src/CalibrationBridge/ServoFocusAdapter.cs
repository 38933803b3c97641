/*
 * Wraps the device's servo focus proxy as an SsiServoFocusBase. Each instance keeps the sensor so
 * that both construction and every focus command can first require a live connection.
 */
using System;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge;

internal class ServoFocusAdapter : SsiServoFocusBase
{
    private readonly ProxyTotalStation sensor;

    private readonly ISsiServoFocusProxy servoFocus;

    public ServoFocusAdapter(ProxyTotalStation sensor, ISsiInterfaceProxy interfaceProxy)
    {
        this.sensor = sensor;
        // The connection is checked here and again on each call, because the sensor can disconnect
        // after construction.
        if (this.sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
        {
            throw new NotConnectedException();
        }
        servoFocus = ISsiServoFocusProxy.getSsiServoFocus(interfaceProxy);
    }

    public override void SetFocusDistance(double slopeDistance)
    {
        if (sensor.ConnectionState != TorvaDor.Connection.ConnectionState.Connected)
        {
            throw new NotConnectedException();
        }
        // Only negative distances are rejected. A value of 0.0 passes, while -1.0 throws before
        // anything reaches the device.
        if (0.0 > slopeDistance)
        {
            throw new ArgumentOutOfRangeException("slopeDistance", "Slope distance should be greater than 0");
        }
        servoFocus.SetFocusDistance(slopeDistance);
    }
}
