/*
 * Carries the new device status passed along with a state change event.
 */
namespace Messages;

using System;

internal class StateChangedEventArgs : EventArgs
{
    public StateChangedEventArgs(DeviceStatus calibrationState)
    {
        State = calibrationState;
    }

    public DeviceStatus State { get; private set; }
}
