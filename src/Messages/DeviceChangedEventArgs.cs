using System;

namespace Messages
{
    /// <summary>
    /// Event data describing a change on a device.
    /// </summary>
    internal class DeviceChangedEventArgs : EventArgs
    {
        private uint address;

        private ushort port;

        private TraceMessage payload;

        /// <summary>
        /// The address and port are plain fields with no checks, so any value is kept as given.
        /// </summary>
        public UInt32 Address
        {
            get
            {
                return address;
            }

            set
            {
                address = value;
            }
        }

        public UInt16 Port
        {
            get
            {
                return port;
            }

            set
            {
                port = value;
            }
        }

        /// <summary>
        /// The data associated with the event.
        /// </summary>
        public TraceMessage Payload
        {
            get
            {
                return payload;
            }

            set
            {
                payload = value;
            }
        }

        /// <summary>
        /// Creates a new event data container.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="port"></param>
        /// <param name="payload"></param>
        public DeviceChangedEventArgs(uint address, ushort port,
                        TraceMessage payload)
        {
            this.Address = address;
            this.Port = port;
            this.Payload = payload;
        }
    }
}
