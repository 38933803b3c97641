/*
 * Builds Bluetooth socket connection settings from the base class's address and COM-port parameter
 * creation. It adds a settable ICommunicator and reports the BluetoothSocket parameter type with a
 * fixed display name.
 */
using System;
using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    public class ConnectionParameterBluetoothSocketSettings : BluetoothSettingsBase, IConnectionParameterBluetoothSocketSettings, IConnectionParameterExternalSettings
    {
        private ICommunicator _communicator;
        /// <summary>
        /// This public constructor makes the protected base constructor reachable, so this class
        /// can be created directly.
        /// </summary>
        public ConnectionParameterBluetoothSocketSettings()
            : base()
        {
        }
        public virtual ICommunicator Communicator
        {
            get
            {
                return _communicator;
            }
            set
            {
                _communicator = value;
            }
        }

        /// <summary>
        /// The name is the same constant even when the stored parameter is a COM port rather than
        /// an address.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return "Bluetooth Address";
            }
        }

        public ConnectionParameterType Type
        { 
            get { return ConnectionParameterType.BluetoothSocket; } 
        }

    }
}
