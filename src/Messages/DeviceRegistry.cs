/*
 * Tracks which device type and serial pairs a client session wants, and registers them with a
 * device handler over the session's Transport. Requested pairs live in activeDevices and are sent
 * in full with each prepare request, which runs whenever the session opens or reconnects. The
 * handler's completion event lists the active devices, and each one is matched to, or added to,
 * the devices list of channels and then connected. AddDevice and RemoveDevice update the request
 * list at any time but only talk to the handler while connected. Capability flags follow the same
 * pattern: they are stored for the next prepare and sent at once when connected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
    /// <summary>
    /// Both lists are guarded by locking the list objects themselves; where both are needed,
    /// activeDevices is taken before devices.
    /// </summary>
    internal class DeviceRegistry : XnpClientSession, ISerialConnector, IConnector, IDisposable
    {
        /// <summary>
        /// Set on the first Dispose call so later calls, including the finalizer's, do nothing.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Capability flags sent as a single byte in every prepare request and changed by
        /// EnableCapabilities and DisableCapabilities.
        /// </summary>
        private DeviceCapabilities bindings;

        /// <summary>
        /// Converted once in the constructor and passed unchanged in every prepare request.
        /// </summary>
        private readonly UInt32Value notificationTimeout;

        /// <summary>
        /// Requests every capability by passing DeviceCapabilities.All to the full constructor.
        /// </summary>
        public DeviceRegistry(string notificationUrl, uint notificationTimeout)
            : this(notificationUrl, notificationTimeout, DeviceCapabilities.All)
        {
        }

        /// <summary>
        /// Requested device type and serial pairs, where serial 0 means any serial of that type;
        /// cleared when the connection drops.
        /// </summary>
        private readonly ItemList<DeviceInstance> activeDevices = new ItemList<DeviceInstance>();

        /// <summary>
        /// Channel objects for devices the handler has reported or registered; entries stay across
        /// reconnects and are reused when the handler reports the same type and serial again.
        /// </summary>
        private readonly List<EmptyResponse> devices = new List<EmptyResponse>();

        public DeviceRegistry(string notificationUrl, uint notificationTimeout, DeviceCapabilities bindings)
            : base(notificationUrl)
        {
            this.notificationTimeout = (UInt32Value)notificationTimeout;
            this.bindings = bindings;
            // Sets the inherited target field to user access level for this session.
            target = AccessLevel.User;
        }

        ~DeviceRegistry()
        {
            // Runs only the shared dispose logic with disposing set to false, since managed
            // objects may already be gone during finalization.
            Dispose(false);
        }

        /// <summary>
        /// Sends the prepare request and waits for the completion event, which must report the Run
        /// state and echo this session's Address. Each reported device is then connected. The
        /// result is the failure for a bad event, or otherwise the last request or SetupConnection
        /// result.
        /// </summary>
        private IOperationResult Prepare()
        {
            // Bindings is cast to byte before widening to uint, so only its low eight bits are
            // sent.
            PrepareMessage prepareRequest = new PrepareMessage(
                (AsciiStringValue)Address, (UInt32Value)(uint)(byte)bindings, Brimeto.Core.Supervisor.StateId.Run, notificationTimeout, activeDevices);

            // The same handle ties the request to its completion event, so it must be taken before
            // the request and reused in WaitForEvent.
            byte handle = Transport.NextHandle();
            PrepareResponse pe;
            IOperationResult response = Transport.Request(handle, prepareRequest, out pe);

            if (response.Succeeded)
            {
                ITypedItem completeItem;
                const int TIMEOUT_IN_SECS = 45;
                // Waits at most 45 × 1000 = 45000 ms for the completion event tied to this handle.
                Transport.WaitForEvent(handle, TIMEOUT_IN_SECS * 1000, out completeItem);
                PrepareCompleteMessage completeEvent = completeItem as PrepareCompleteMessage;
                // A null here covers both a timeout and an event of another type, and both are
                // reported as a timeout.
                if (completeEvent == null)
                {
                    return new StatusResponse(RequestStatus.Failed, new SnapshotMessage(
                        (ByteValue)0,
                        (AsciiStringValue)string.Format("PrepareCompleteEvent timed out after {0} seconds", TIMEOUT_IN_SECS)));
                }
                else
                {
                    // A completion event that reports any state other than Run fails the prepare,
                    // even if the request itself succeeded.
                    if (completeEvent.State != Brimeto.Core.Supervisor.StateId.Run)
                    {
                        return new StatusResponse(RequestStatus.Failed, new SnapshotMessage(
                            (ByteValue)0,
                            (AsciiStringValue)string.Format("Current state {0} does not equal desired state {1}",
                                completeEvent.State,
                                Brimeto.Core.Supervisor.StateId.Run)));
                    }
                    else if (!string.Equals((string)completeEvent.Options, Address))
                    {
                        // The Options field of the event must equal Address exactly, using ordinal
                        // comparison, or the prepare fails.
                        return new StatusResponse(RequestStatus.Failed, new SnapshotMessage(
                            (ByteValue)0,
                            (AsciiStringValue)string.Format("Client ID in prepare response '{0}' does not equal client ID in request '{1}'",
                                completeEvent.Options,
                                Address)));
                    }
                    else
                    {
                        var tmpMyVisionDevices = devices; 
                        // Only devices is locked here, not activeDevices, so the items are read
                        // from the event rather than from the request list.
                        lock (tmpMyVisionDevices)
                        {
                            for (int i = 0; i < completeEvent.Items.Length; i++)
                            {
                                MetaRecord activeDeviceIdentifierAndObject = completeEvent.Items[i];
                                // An item with zero RangeData or zero HeaderData stops the loop;
                                // later items are skipped, and response keeps its last value, so
                                // this alone does not turn a success into a failure.
                                if (activeDeviceIdentifierAndObject.RangeData == (ByteValue)0 ||
                                    activeDeviceIdentifierAndObject.HeaderData.Value == 0)
                                {
                                    Console.WriteLine("Device handler address was invalid in response from prepare");
                                    break;
                                }

                                // Position and Offset of each item's MetaData are used as the
                                // device type and serial for matching against existing channels.
                                DeviceMatcher deviceTypeAndSerialNumber =
                                    new DeviceMatcher(
                                        activeDeviceIdentifierAndObject.MetaData.Position,
                                        activeDeviceIdentifierAndObject.MetaData.Offset);

                                int deviceIndex = devices.FindIndex(deviceTypeAndSerialNumber.MatchesHandler);

                                EmptyResponse visionDevice;
                                if (deviceIndex >= 0)
                                {
                                    visionDevice = devices[deviceIndex];
                                    // A known device is initialized again only when its Flags no
                                    // longer match the reported HeaderData value; its existing
                                    // Model is kept as the name.
                                    if (visionDevice.Flags != activeDeviceIdentifierAndObject.HeaderData.Value)
                                    {
                                        visionDevice.Initialize(this, (byte)activeDeviceIdentifierAndObject.MetaData.Position, (ushort)activeDeviceIdentifierAndObject.HeaderData.Value, (uint)activeDeviceIdentifierAndObject.MetaData.Offset, visionDevice.Model);
                                    }
                                    
                                    // Reconnects the existing channel with its current Flags,
                                    // which equal the reported value after any reinitialization.
                                    response = SetupConnection(devices[deviceIndex].Flags);
                                }
                                else
                                {
                                    visionDevice = new EmptyResponse();
                                    string deviceName = TypeRegistry.FormatName((byte)activeDeviceIdentifierAndObject.MetaData.Position);
                                    if (string.IsNullOrEmpty(deviceName))
                                    {
                                        // Used when TypeRegistry has no name for this device type,
                                        // so the channel always has a non-empty name.
                                        deviceName = "Unknown";
                                    }
                                    visionDevice.Initialize(this, (byte)activeDeviceIdentifierAndObject.MetaData.Position, (ushort)activeDeviceIdentifierAndObject.HeaderData.Value, (uint)activeDeviceIdentifierAndObject.MetaData.Offset, deviceName);

                                    response = SetupConnection(visionDevice.Flags);
                                    // The new channel is added even when SetupConnection failed,
                                    // so a later prepare finds it as an existing device.
                                    devices.Add(visionDevice);
                                }
                                
                                if (!response.Succeeded)
                                {
                                    // The first failed connection stops the loop and becomes the
                                    // result of Prepare.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Reached only when the request failed or after the device loop; the early failure
            // returns above skip this check.
            ThrowIfCancelled();

            return response;
        }

        /// <summary>
        /// Opening and reconnecting both send the full prepare request, so registered devices are
        /// restored either way.
        /// </summary>
        protected override IOperationResult OpenSession()
        {
            return Prepare();
        }

        protected override IOperationResult ReconnectSession()
        {
            return Prepare();
        }

        protected override void OnConnectionStateChanged()
        {
            // On disconnect only the request list is emptied; devices keeps its channels, and
            // later adds must be repeated before the next prepare.
            if (ConnectionState == LinkMode2.Disconnected)
            {
                // This clears the device registry. 
                activeDevices.Clear();
            }

            base.OnConnectionStateChanged();
        }

        /// <summary>
        /// Helper function to locate one of the devices that the device handler is connected to.
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public virtual IDeviceChannel ReadRegister(byte deviceType, uint serialNumber)
        {
            // Type 255 stands for the handler itself, so Transport is returned when the serial is
            // 0 or matches its own serial.
            if (deviceType == 255)
            {
                if (serialNumber != 0 && Transport.Serial != serialNumber)
                {
                    return null;
                }

                return Transport;
            }

            DeviceMatcher deviceTypeAndSerialNumber =
                new DeviceMatcher((ByteValue)deviceType, (UInt32Value)serialNumber);

            // A serial of 0 matches the first channel of that type; the result is null when
            // nothing matches.
            return devices.FirstOrDefault(deviceTypeAndSerialNumber.MatchesHandler);
        }

        public virtual IOperationResult AddDevice(byte deviceType)
        {
            IDeviceChannel device;
            // Passes serial 0, which the matcher treats as any serial of the given type.
            return AddDevice(deviceType, out device);
        }

        public virtual IOperationResult AddDevice(byte deviceType, out IDeviceChannel device)
        {
            return AddDevice(deviceType, 0, out device);
        }

        public virtual IOperationResult AddDevice(byte deviceType, uint serialNumber)
        {
            IDeviceChannel device;
            return AddDevice(deviceType, serialNumber, out device);
        }

        /// <summary>
        /// When not connected, the pair is only recorded and Ok is returned. The device is added
        /// at the next prepare, and the out value stays null.
        /// </summary>
        public virtual IOperationResult AddDevice(byte deviceType, uint serialNumber, out IDeviceChannel device)
        {
            device = null;
            // 255 is rejected because ReadRegister maps that type to the handler itself.
            if (deviceType == 0 || deviceType == 255)
            {
                return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue)0,
                    (AsciiStringValue)"DeviceType of 0 or 255 is not valid"));
            }

            IOperationResult response;
            DeviceMatcher deviceTypeAndSerialNumber = new DeviceMatcher((ByteValue)deviceType, (UInt32Value)serialNumber);
            lock (activeDevices)
            {
                // With serial 0 any entry of that type counts as a duplicate; for example, after
                // (5, 1234) is added, AddDevice(5) fails, but (5, 99) still succeeds.
                if (!activeDevices.Exists(deviceTypeAndSerialNumber.MatchesEntry))
                {
                    // The pair is recorded before registration, so it stays in the list and is
                    // sent at the next prepare even if registration fails.
                    activeDevices.Add(new DeviceInstance((ByteValue)deviceType, (UInt32Value)serialNumber));

                    // Only talk to the device handler while connected.
                    if (IsConnected)
                    {
                        EmptyResponse myDevice;
                        // This locks activeDevices, then devices, while it adds to devices.
                        response = Transport.RegisterClientToDevice(deviceType, 0, serialNumber, out myDevice);
                        if (response.Succeeded)
                        {
                            lock (devices)
                            {
                                // Only a successfully registered channel is kept and handed back
                                // through the out value.
                                devices.Add(myDevice);
                            }

                            device = myDevice;
                        }
                    }
                    else
                    {
                        response = new StatusResponse(RequestStatus.Ok);
                    }
                }
                else
                {
                    response = new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue)0, (AsciiStringValue)"Device is already in list"));
                }
            }

            return response;
        }

        public virtual IOperationResult RemoveDevice(byte deviceType)
        {
            return RemoveDevice(deviceType, 0);
        }

        public virtual IOperationResult RemoveDevice(byte deviceType, uint serialNumber)
        {
            IOperationResult response = new StatusResponse(RequestStatus.Ok);

            DeviceMatcher deviceTypeAndSerialNumber = new DeviceMatcher((ByteValue)deviceType, (UInt32Value)serialNumber);
            lock (activeDevices)
            {
                // With serial 0 the first entry of that type is removed, whatever its serial.
                int index = activeDevices.FindIndex(deviceTypeAndSerialNumber.MatchesEntry);

                if (index >= 0)
                {
                    // The request is removed even when disconnected, and Ok is returned then.
                    activeDevices.RemoveAt(index);

                    var tmpMyVisionDevices = devices; 
                    lock (tmpMyVisionDevices)
                    {
                        // Only talk to the device handler while connected.
                        if (IsConnected)
                        {
                            // Found with the same matcher, so serial 0 again picks the first
                            // channel of that type.
                            var device = devices.FirstOrDefault(deviceTypeAndSerialNumber.MatchesHandler);
                            if (device != null)
                            {
                                response = Transport.SendRequest(device);
                                // The channel is dropped from devices whatever SendRequest
                                // returned, and that result is returned to the caller.
                                devices.Remove(device);
                            }
                        }
                    }
                }
                else
                {
                    response = new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue)0, (AsciiStringValue)"Could not find a matching device."));
                }
            }

            return response;
        }

        public virtual IOperationResult EnableCapabilities(DeviceCapabilities flag)
        {
            // The flag is kept for later prepare requests even when it is also sent now.
            bindings |= flag;

            if (IsConnected)
            {
                // Only the new flag is sent, not the whole stored set.
                return SendSetAutoExpose(flag);
            }
            else
            {
                return new StatusResponse(RequestStatus.Ok);
            }
        }

        public virtual IOperationResult DisableCapabilities(DeviceCapabilities flag)
        {
            // Clears the given bits in the low byte; for example, bindings 0b0111 with flag 0b0010
            // gives 0b0101.
            bindings &= (DeviceCapabilities)((byte)bindings & ~(byte)flag);

            if (IsConnected)
            {
                // Only the cleared flag is sent, matching the enable path.
                return SendClearAutoExpose(flag);
            }
            else
            {
                return new StatusResponse(RequestStatus.Ok);
            }
        }

        private IOperationResult SendSetAutoExpose(DeviceCapabilities deviceType)
        {
            SubscribeReply response;
            // The capability flags go in the first byte argument, and the remaining arguments are
            // zero.
            SubscribeMessage command = new SubscribeMessage(ConfigCommand.SetAutoExpose, (ByteValue)(byte)deviceType, (ByteValue)0, (UInt16Value)0, (UInt32Value)0);
            return Transport.Request(command, out response);
        }

        private IOperationResult SendClearAutoExpose(DeviceCapabilities deviceType)
        {
            SubscribeReply response;
            SubscribeMessage command = new SubscribeMessage(ConfigCommand.ClearAutoExpose, (ByteValue)(byte)deviceType, (ByteValue)0, (UInt16Value)0, (UInt32Value)0);
            return Transport.Request(command, out response);
        }

        /// <summary>
        /// The flag is set before calling the base so a repeated call cannot run the base disposal
        /// twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;

                base.Dispose(disposing);
            }
        }

        #region Device Type and Serial Number object
        /// <summary>
        /// Compares a type and serial pair with request entries and with channels, where a serial
        /// of 0 matches any serial.
        /// </summary>
        private class DeviceMatcher
        {
            private readonly ByteValue deviceType;
            private readonly UInt32Value serialNumber;

            public DeviceMatcher(ByteValue deviceType, UInt32Value serialNumber)
            {
                this.deviceType = deviceType;
                this.serialNumber = serialNumber;
            }

            /// <summary>
            /// Checks a request entry, whose Position holds the type and Offset the serial.
            /// </summary>
            public bool MatchesEntry(DeviceInstance identifierAndObject)
            {
                if (serialNumber == (UInt32Value)0)
                {
                    return deviceType == identifierAndObject.Position;
                }
                else
                {
                    return deviceType == identifierAndObject.Position && serialNumber == identifierAndObject.Offset;
                }
            }

            /// <summary>
            /// Checks a channel, whose Revision holds the type and Serial the serial.
            /// </summary>
            public bool MatchesHandler(IDeviceChannel visionDevice)
            {
                if (serialNumber == (UInt32Value)0)
                {
                    return deviceType == (ByteValue)visionDevice.Revision;
                }
                else
                {
                    return deviceType == (ByteValue)visionDevice.Revision && serialNumber == (UInt32Value)visionDevice.Serial;
                }
            }
        }
        #endregion Device Type and Serial Number object
    }
}
