/*
 * Keeps a user-level client's connection to an instrument supervisor and the device handlers it
 * uses. Requested devices and subscription flags are stored locally. On connect or reconnect,
 * SetupDevices sends them in one prepare request, waits for the completion event, and creates or
 * re-initializes a GenericDeviceHandler for each reported device before connecting to it.
 * AddDevice, RemoveDevice and the subscription methods update the stored state, and only while
 * connected do they also contact the supervisor at once. Where a method takes both list locks, it
 * locks deviceHandlerInfo before deviceHandlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Core.CommonTypes;
using Brimeto.Core.InstrumentConnect;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper.Reflection;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    ///     Specialized class used by User Mode clients.
    ///     User Mode clients are permitted to subscribe to device state changes and to module uninstalls and to add/remove
    ///     device instances to/from the list of device instances to which they have access.
    /// </summary>
    internal class XnpClientHandlerUser : XnpClientHandlerBase, IXnpClientUser
    {
        /// <summary>
        /// Set once the first Dispose call has run, so later calls, including the finalizer's, do
        /// nothing.
        /// </summary>
        private bool disposed;

        /// <summary>
        ///     XnpClientHandler constructor.
        /// </summary>
        /// <param name="clientName"> Logical name of the client. </param>
        /// <param name="sessionTimeout">
        ///     How long the instrument should stay connected after all clients disconnect or expire.
        /// </param>
        public XnpClientHandlerUser(string clientName, uint sessionTimeout) : this(clientName, sessionTimeout, (SubscriptionFlag)49)
        {
        }

        /// <summary>
        /// Accumulated subscription mask; it is sent with every prepare request, so changes made
        /// while disconnected take effect on the next connect.
        /// </summary>
        private SubscriptionFlag subscriptions;
        private readonly TU32 sessionTimeout;

        /// <summary>
        /// Devices the client has asked for, as type and serial pairs, where serial 0 means any
        /// serial; this list is what the prepare request carries.
        /// </summary>
        private readonly TArray<DeviceInstance> deviceHandlerInfo = new TArray<DeviceInstance>();
        /// <summary>
        /// Handlers for devices the supervisor actually reported or registered. It is not cleared
        /// on disconnect, so a reconnect reuses handlers matched by type and serial.
        /// </summary>
        private readonly List<GenericDeviceHandler> deviceHandlers = new List<GenericDeviceHandler>();

        /// <summary>
        ///     XnpClientHandler constructor.
        /// </summary>
        /// <param name="clientName"> Logical name of the client. </param>
        /// <param name="sessionTimeout">
        ///     How long the instrument should stay connected after all clients disconnect or expire.
        /// </param>
        /// <param name="initialSubscriptions">
        ///     The list of events that the client instance should initially subscribe to.
        /// </param>
        public XnpClientHandlerUser(string clientName, uint sessionTimeout, SubscriptionFlag initialSubscriptions) : base(clientName)
        {
            this.sessionTimeout = sessionTimeout;
            subscriptions = initialSubscriptions;

            // Fixes this handler at user access level, whichever constructor is used.
            AccessLevel = InstrumentAccessLevel.User;
        }

        ~XnpClientHandlerUser()
        {
            // Runs only when Dispose was never called; the disposed flag keeps the base cleanup
            // from running twice.
            Dispose(false);
        }

        /// <summary>
        /// Sends the prepare request, validates the PrepareComplete event, then builds or refreshes
        /// a handler for each reported device and connects to it. It returns the first failure, or
        /// else the last success; with no usable devices, the prepare request's own result is
        /// returned.
        /// </summary>
        private IRequestInfo SetupDevices()
        {
            // Only the low 8 bits of the subscription mask are sent, because the value is cast
            // through byte.
            var request = new Prepare_Request(Name, (uint)(byte)subscriptions, StateId.Run, sessionTimeout,
                deviceHandlerInfo);

            // get requested devices
            var handle1 = SupervisorHandler.GetNextHandleId();
            IRequestInfo requestInfo;
            Prepare_Response prepareResponse;

            if (
                !(requestInfo =
                    ((IXnpDeviceHandler)SupervisorHandler).SendRequest(handle1, request, out prepareResponse)).IsOk)
            {
                // May throw instead of returning when the operation was canceled.
                ThrowIfCanceled();
                return requestInfo;
            }

            IEventData eventData;
            ((IXnpDeviceHandler)SupervisorHandler).WaitForEvent(handle1, (uint)45 * 1000, out eventData);

            var evt_PrepareComplete = eventData as PrepareComplete_Event;
            if (evt_PrepareComplete == null)
            {
                return new RequestInfo(RequestStatus.RequestFailure, new GenericError(0, "Event type is incorrect."));
            }

            // The supervisor must confirm the Run state that was requested; any other state is
            // reported as a failure.
            if (evt_PrepareComplete.CurrentState != StateId.Run)
            {
                return new RequestInfo(RequestStatus.RequestFailure,
                    new GenericError(0, string.Format("Current state {0} does not equal desired state {1}", evt_PrepareComplete.CurrentState, StateId.Run)));
            }

            // Ordinal, case-sensitive comparison of the returned client ID with this client's
            // name.
            if (!String.Equals((string)evt_PrepareComplete.ClientId, Name))
            {
                return new RequestInfo(RequestStatus.RequestFailure, new GenericError(0, string.Format("Client ID in prepare response '{0}' does not equal client ID in request '{1}'", evt_PrepareComplete.ClientId, Name)));
            }

            // for all items now available, make device instances for them
            lock (deviceHandlers)
            {
                var devices = evt_PrepareComplete.Devices;

                for (var index = 0; index < devices.Length; index++)
                {
                    var device = devices[index];

                    // A zero state or zero address ends the loop, so any entries after it are not
                    // processed.
                    if (device.CurrentState == (TU8)0)
                        break;

                    if (device.DeviceHandlerAddress.Value == 0)
                        break;

                    var deviceType = new DeviceTypeMatcher(device.DeviceHandlerInstance.Type, device.DeviceHandlerInstance.Serial);
                    
                    // Existing handlers are matched by type and serial, so a reconnect reuses
                    // handler objects instead of creating duplicates.
                    var foundIndex = deviceHandlers.FindIndex(deviceType .IsMatchingDevice);
                    if (foundIndex < 0)
                    {
                        var deviceHandler = new GenericDeviceHandler();
                        // Falls back to "Unknown" when no name is known for the type byte.
                        var deviceName = DeviceSetupHelper.GetDeviceName((byte)device.DeviceHandlerInstance.Type);

                        if (string.IsNullOrEmpty(deviceName))
                            deviceName = "Unknown";

                        deviceHandler.Initialize(this, (byte)device.DeviceHandlerInstance.Type,
                            (ushort)device.DeviceHandlerAddress.Value,
                            (uint)device.DeviceHandlerInstance.Serial, deviceName);

                        requestInfo = SetupConnectionToDevice(deviceHandler.Address);

                        // The handler is added even when its connection just failed; the failure
                        // then stops the loop below.
                        deviceHandlers.Add(deviceHandler);
                    }
                    else
                    {
                        var handler = deviceHandlers[foundIndex];
                        // The handler is re-initialized only when the supervisor moved the device
                        // to a new address, and it keeps its earlier name.
                        if (handler.Address != device.DeviceHandlerAddress.Value)
                        {
                            handler.Initialize(this, (byte)device.DeviceHandlerInstance.Type,
                                (ushort)device.DeviceHandlerAddress.Value,
                                (uint)device.DeviceHandlerInstance.Serial, handler.Name);
                        }
                        requestInfo = SetupConnectionToDevice(deviceHandlers[foundIndex].Address);
                    }

                    // Stops at the first device whose connection fails, leaving the remaining
                    // devices unconnected.
                    if (!requestInfo.IsOk)
                        break;
                }
            }
            ThrowIfCanceled();

            return requestInfo;
        }

        protected override IRequestInfo OnConnect()
        {
            return SetupDevices();
        }

        protected override IRequestInfo OnReconnect()
        {
            return SetupDevices();
        }

        protected override void OnConnectionStateChanged()
        {
            // Clear device list on a disconnect
            if (ConnectionState == XnpConnectionState.Disconnected)
            {
                // After a disconnect, the requested-device list is emptied, so the next prepare
                // request carries no devices until AddDevice is called again.
                deviceHandlerInfo.Clear();
            }

            base.OnConnectionStateChanged();
        }

        public virtual IXnpDeviceHandler GetDeviceHandler(byte deviceType, uint serialNumber)
        {
            // Type 255 addresses the supervisor itself: serial 0 or the supervisor's own serial
            // returns it, and any other serial returns null.
            if (deviceType == 255)
            {
                if (serialNumber == 0 || SupervisorHandler.SerialNumber == serialNumber)
                    return SupervisorHandler;
                return null;
            }

            var deviceTypeFinder = new DeviceTypeMatcher(deviceType, serialNumber);
            // Returns null when no handler matches; serial 0 matches the first handler of that
            // type.
            return deviceHandlers.FirstOrDefault(deviceTypeFinder.IsMatchingDevice);
        }

        public virtual IRequestInfo AddDevice(byte deviceType)
        {
            IXnpDeviceHandler myDeviceHandler;
            return AddDevice(deviceType, out myDeviceHandler);
        }

        public virtual IRequestInfo AddDevice(byte deviceType, out IXnpDeviceHandler deviceHandler)
        {
            return AddDevice(deviceType, 0, out deviceHandler);
        }

        public virtual IRequestInfo AddDevice(byte deviceType, uint serialNumber)
        {
            IXnpDeviceHandler myDeviceHandler;
            return AddDevice(deviceType, serialNumber, out myDeviceHandler);
        }

        public virtual IRequestInfo AddDevice(byte deviceType, uint serialNumber, out IXnpDeviceHandler deviceHandler)
        {
            deviceHandler = null;
            // Types 0 and 255 are refused here, and 255 is instead served by GetDeviceHandler as
            // the supervisor.
            if (deviceType == 0 || deviceType == 255)
                return new RequestInfo(RequestStatus.RequestFailure,
                    new GenericError(0, "DeviceType of 0 or 255 is not valid"));

            var DeviceType = new DeviceTypeMatcher(deviceType, serialNumber);

            lock (deviceHandlerInfo)
            {
                // Duplicates are found through the matcher: with (5, 1234) stored, adding (5, 0)
                // fails, but with (5, 0) stored, adding (5, 1234) succeeds because 1234 is not 0.
                if (!deviceHandlerInfo.Exists(DeviceType.IsMatchingDevice))
                {
                    // The entry is recorded before registration and stays even if registration
                    // fails, so the next prepare request still asks for it.
                    deviceHandlerInfo.Add(new DeviceInstance(deviceType, serialNumber));

                    if (IsConnected)
                    {
                        GenericDeviceHandler newDeviceHandler;

                        // Registers at once only while connected; otherwise the device is picked
                        // up by the next SetupDevices.
                        var result = SupervisorHandler.RegisterClientToDevice(deviceType, 0, serialNumber, out newDeviceHandler);
                        deviceHandler = newDeviceHandler;
                        // The handler is added only when registration succeeds, and this happens
                        // while holding the deviceHandlers lock.
                        if (result.IsOk && newDeviceHandler != null)
                        {
                            // Only a successful registration with a non-null handler enters the
                            // handler list.
                            lock (deviceHandlers)
                            {
                                deviceHandlers.Add(newDeviceHandler);
                            }
                        }

                        return result;
                    }

                    return new RequestInfo(RequestStatus.RequestSuccess);
                }

                return new RequestInfo(RequestStatus.RequestFailure,
                    new GenericError(0, "Device is already in list"));
            }
        }

        public virtual IRequestInfo RemoveDevice(byte deviceType)
        {
            return RemoveDevice(deviceType, 0);
        }

        public virtual IRequestInfo RemoveDevice(byte deviceType, uint serialNumber)
        {
            var requestInfo = new RequestInfo(RequestStatus.RequestSuccess);

            var DeviceType = new DeviceTypeMatcher(deviceType, serialNumber);
            TArray<DeviceInstance> deviceInstanceInfo = deviceHandlerInfo;

            lock (deviceInstanceInfo)
            {
                // Removes the first matching request entry; a serial of 0 removes the first entry
                // of that type.
                var foundIndex = deviceHandlerInfo.FindIndex(DeviceType.IsMatchingDevice);
                if (foundIndex < 0)
                {
                    return new RequestInfo(RequestStatus.RequestFailure,
                        new GenericError(0, "Could not find a matching device."));
                }

                deviceHandlerInfo.RemoveAt(foundIndex);
                List<GenericDeviceHandler> localCopy = deviceHandlers;

                lock (localCopy)
                {
                    // While disconnected, only the request entry is removed; any existing handler
                    // stays in deviceHandlers.
                    if (IsConnected)
                    {
                        var foundClient = deviceHandlers.FirstOrDefault(DeviceType.IsMatchingDevice);

                        if (foundClient != null)
                        {
                            requestInfo = SupervisorHandler.UnregisterClientFromDevice(foundClient);

                            // The handler is removed from the list even when unregistering fails,
                            // and that failure is still returned.
                            deviceHandlers.Remove(foundClient);
                        }
                    }
                }

                return requestInfo;
            }
        }

        /// <summary>
        ///     Configures the connection to subscribe to the requested device events.
        /// </summary>
        /// <param name="subscriptions"> Sum of the event types requested. </param>
        /// <returns> <see cref="IRequestInfo.IsOk" /> is true if the request was successful. </returns>
        public virtual IRequestInfo AddSubscriptions(SubscriptionFlag subscriptions)
        {
            // The flags are kept in the mask even if the subscribe request fails.
            this.subscriptions |= subscriptions;

            // Only the newly requested flags are sent, not the whole accumulated mask.
            if (IsConnected)
                return Subscribe(subscriptions);

            return new RequestInfo(RequestStatus.RequestSuccess);
        }

        /// <summary>
        ///     Configures the connection to not subscribe to the requested device events.
        /// </summary>
        /// <param name="subscriptions"> Sum of the event types which are no longer required. </param>
        /// <returns> <see cref="IRequestInfo.IsOk" /> is true if the request was successful. </returns>
        public virtual IRequestInfo RemoveSubscriptions(SubscriptionFlag subscriptions)
        {
            // Clears only the given bits; for example, a mask of 0x31 with 0x01 removed becomes
            // 0x30.
            this.subscriptions &= ~subscriptions;

            if (IsConnected)
                return Unsubscribe(subscriptions);

            return new RequestInfo(RequestStatus.RequestSuccess);
        }

        /// <summary>
        ///     Open a subscription to the requested event.
        /// </summary>
        /// <param name="subscriptions">
        ///     The event to subscribe to.
        /// </param>
        private IRequestInfo Subscribe(SubscriptionFlag subscriptions)
        {
            Subscribe_Response response;
            // As in the prepare request, only the low byte of the flags is sent.
            var request = new Subscribe_Request(SubscriptionCommand.Subscribe, (byte)subscriptions, (byte)0,
                (ushort)0,
                (uint)0);
            return ((IXnpDeviceHandler)SupervisorHandler).SendRequest(request, out response);
        }

        /// <summary>
        ///     Cancels a subscription to the requested event.
        /// </summary>
        /// <param name="subscriptions">
        ///     The event to unsubscribe from.
        /// </param>
        private IRequestInfo Unsubscribe(SubscriptionFlag subscriptions)
        {
            Subscribe_Response response;
            var request = new Subscribe_Request(SubscriptionCommand.Unsubscribe, (byte)subscriptions, (byte)0,
                (ushort)0,
                (uint)0);
            return ((IXnpDeviceHandler)SupervisorHandler).SendRequest(request, out response);
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // Base cleanup runs once, whether it was reached through Dispose or the finalizer.
                base.Dispose(disposing);

                disposed = true;
            }
        }

        /// <summary>
        /// Compares a type and serial against requested entries or live handlers, and serial 0
        /// works as a wildcard for any serial of that type.
        /// </summary>
        private class DeviceTypeMatcher
        {
            private readonly TU8 deviceType;
            private readonly TU32 serialNumber;

            public DeviceTypeMatcher(TU8 deviceType, TU32 serialNumber)
            {
                this.deviceType = deviceType;
                this.serialNumber = serialNumber;
            }

            public bool IsMatchingDevice(DeviceInstance device)
            {
                // For example, a matcher for (5, 0) matches a device (5, 1234), while a matcher
                // for (5, 1234) does not match (5, 99).
                if (serialNumber == 0)
                    return deviceType == device.Type;
                return deviceType == device.Type && serialNumber == device.Serial;
            }

            public bool IsMatchingDevice(IXnpDeviceHandler deviceHandler)
            {
                // Same rule as for DeviceInstance, applied to the handler's actor type and serial
                // number.
                if (serialNumber == 0)
                    return deviceType == (TU8)deviceHandler.ActorType;
                return deviceType == (TU8)deviceHandler.ActorType && serialNumber == (TU32)deviceHandler.SerialNumber;
            }

        }

    }
}
