/*
 * Checks a Bluetooth device address string and wraps it, or a COM port number, in a parameter
 * object. It also keeps one settable IBluetoothParameter. Only the address path is validated: it
 * must be at least 12 characters and match the pattern before a parameter is built.
 */
using System;
using TorvaDor.Connection;
using System.Text.RegularExpressions;

namespace TorvaDor.DriverCommon.Connection
{
    public class BluetoothSettingsBase : IBluetoothSettings
    {
        private IBluetoothParameter _bluetoothParameter;
        protected BluetoothSettingsBase()
        {
        }
        public virtual IBluetoothParameter BluetoothParameter
        {
            get
            {
                return _bluetoothParameter;
            }
            set
            {
                _bluetoothParameter = value;
            }
        }

        public IBluetoothParameterAddress CreateBluetoothParameter(string address)
        {
            // A null or empty address skips every other check and goes straight to the "not
            // specified" exception.
            if (!string.IsNullOrEmpty(address))
            {
                if (address.Length < 12)
                {
                    throw new ArgumentException("Invalid Bluetooth address [number of characters]");
                }

                // Group 1 takes letters and digits only, and an optional tail is a dot followed by
                // digits. For example, "001122AABBCC.3" matches with group 1 "001122AABBCC".
                // "00:11:22:AA:BB:CC" gives no match because of the colons.
                Regex regex = new Regex(@"^([a-zA-Z0-9]*)(\.\d*)?$");
                MatchCollection mc = regex.Matches(address);

                //Invalid characters (non-alphanumeric)
                if (mc.Count != 1)
                {
                    throw new ArgumentException("Invalid Bluetooth address [Invalid characters]");
                }
                else
                {
                    //Invalid number of characters
                    if (mc[0].Groups[1].Value.Length != 12)
                    {
                        throw new ArgumentException("Invalid Bluetooth address [number of characters]");
                    }
                }
            }
            else
            {
                throw new ArgumentException("Bluetooth Device Address is not specified");
            }

            // The whole input, including any ".digits" tail, is stored unchanged as the address.
            return CreateBluetoothParameterInternal(address);
        }

        protected IBluetoothParameterAddress CreateBluetoothParameterInternal(string address)
        {
            return new BluetoothParameterAddress() { Address = address };
        }

        /// <summary>
        /// The port number is not range-checked; any int is accepted.
        /// </summary>
        public IBluetoothParameterComPort CreateBluetoothParameter(int port)
        {
            return new BluetoothParameterComPort() { Port = port };
        }

    }
}
