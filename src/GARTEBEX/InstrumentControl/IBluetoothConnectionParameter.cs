/*
 * Describes a Bluetooth connection target by device name and address, comparable with other
 * connection parameters.
 */
using System;

namespace GARTEBEX.InstrumentControl
{
    public interface IBluetoothConnectionParameter : IConnectionParameter, IEquatable<IConnectionParameter>
    {
        string DeviceName { get; }
        string Address { get; }
    }
}
