using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Core.Supervisor;
using TorvaDor;
using TorvaDor.Connection;
using Brimeto.Xnp.XnpClient.Interop;

namespace Messages
{
    internal class SsiConnection : IDisposable
    {
        internal const int DefaultTimeoutMs = 300;

        public readonly ManualResetEvent responseSignal;

        private readonly DeviceRegistry xnpClient;
        private readonly XnpConnection xnpUdpClient;
        private readonly string driverName;
        private readonly ExceptionMappingDriver driver;
        private readonly Assembly driverAssembly;
        private Timer timerPollClientStatus;
        private bool fetchingDataAtUdpLevel;
        private bool connectionIsServerStopped;
        private Descriptor connectionData;
        private PinStatus pinStatus;
        private int pinAttempts;
        private string instrumentInfo;
        private string instrumentModelInt;
        private string instrumentVersionInt;
        private string instrumentSerialInt;
        private TimeSpan timeOffset;
        private DataPairRecord serviceInfosInt;
        private WorkspaceState[] capabilitySetInt;
        private WorkspaceState[] extendedCapabilitiesInt;
        private WorkspaceState[] secondaryCapabilitiesInt;
        private WorkspaceState[] filteredCapabilitiesInt;
        private List<string> capabilityNamesInt;
        private bool usesSecureService;
        private bool isShuttingDown;

        internal delegate void SsiErrorHandler(SsiException exception);

        #region Events

        public event LinkOptionsHandler StateChanged;

        public event ServerMessageHandler MessageReceived;

        public event RawDataHandler FrameReceived;

        public event XnpNativeMethods.TraceCallback ExtendedFrameReceived;

        public event XnpNativeMethods.ConnectionFilterCallback FrameFilter;

        public event EventHandler<StateChangedEventArgs> StatusChanged;

        public event SsiErrorHandler ErrorOccurred;

        private void OnRawData(int code, byte[] payload)
        {
            if (this.FrameReceived != null)
            {
                Task.Run(() => this.FrameReceived(code, payload));
            }
        }

        private void OnTraceData(uint objid, ushort index, int datagram, byte[] values)
        {
            if (this.ExtendedFrameReceived != null)
            {
                Task.Run(() => this.ExtendedFrameReceived(objid, index, datagram, values));
            }
        }

        private bool OnFilterData(uint objid, ushort index)
        {
            if (this.FrameFilter != null && this.ExtendedFrameReceived != null)
            {
                return this.FrameFilter(objid, index);
            }

            return false;
        }
        #endregion

        public SsiConnection(Assembly defaultExecutingAssembly, ExceptionMappingDriver driver)
        {
            this.responseSignal = new ManualResetEvent(false);
            this.driverAssembly = defaultExecutingAssembly;
            this.driver = driver;
            this.driverName = driver.GetName();

            this.xnpClient = new DeviceRegistry(string.Format("{0} SSI driver", this.driverName), 300u);
            this.xnpUdpClient = new XnpConnection(string.Format("{0} SSI driver (UDP)", this.driverName));

            // Hook up callbacks
            this.xnpClient.ConnectionStateChanged += new LinkOptionsHandler(this.OnLinkStatusChanged);
            this.xnpUdpClient.ConnectionStateChanged += new LinkOptionsHandler(this.OnLinkStatusChanged);

            this.xnpClient.RegisterHandler(new RawDataHandler(this.OnRawData));
            this.xnpClient.RegisterFaultCallback(new XnpNativeMethods.ConnectionFilterCallback(this.OnFilterData));
            this.xnpClient.RegisterStatusCallback(new XnpNativeMethods.TraceCallback(this.OnTraceData));

            this.xnpUdpClient.RegisterHandler(new RawDataHandler(this.OnRawData));
            this.xnpUdpClient.RegisterFaultCallback(new XnpNativeMethods.ConnectionFilterCallback(this.OnFilterData));
            this.xnpUdpClient.RegisterStatusCallback(new XnpNativeMethods.TraceCallback(this.OnTraceData));

            this.IsShuttingDown = false;
        }

        public string GetDescription()
        {
            ReportMessage key = this.xnpClient.GetDeviceInfo();

            return string.Format("{0}{1}", key.Details, key.Summary);
        }

        #region Properties

        public string InstrumentName
        {
            get
            {
                return instrumentInfo;
            }
            private set
            {
                instrumentInfo = value;
            }
        }

        public string InstrumentModel
        {
            get
            {
                return instrumentModelInt;
            }
            private set
            {
                instrumentModelInt = value;
            }
        }

        public string InstrumentVersion
        {
            get
            {
                return instrumentVersionInt;
            }
            private set
            {
                instrumentVersionInt = value;
            }
        }

        public string InstrumentSerialNumber
        {
            get
            {
                return instrumentSerialInt;
            }
            private set
            {
                instrumentSerialInt = value;
            }
        }

        public TimeSpan TimeOffset
        {
            get
            {
                return timeOffset;
            }
            private set
            {
                timeOffset = value;
            }
        }

        public DataPairRecord ServiceInfos
        {
            get
            {
                return this.serviceInfosInt;
            }
            private set
            {
                this.serviceInfosInt = value;
            }
        }

        public WorkspaceState[] CapabilitySet
        {
            get
            {
                return this.capabilitySetInt;
            }
            private set
            {
                this.capabilitySetInt = value;
            }
        }

        public WorkspaceState[] ExtendedCapabilities
        {
            get
            {
                return this.extendedCapabilitiesInt;
            }
            private set
            {
                this.extendedCapabilitiesInt = value;
            }
        }

        public WorkspaceState[] SecondaryCapabilities
        {
            get
            {
                return this.secondaryCapabilitiesInt;
            }
            private set
            {
                this.secondaryCapabilitiesInt = value;
            }
        }

        public WorkspaceState[] FilteredCapabilities
        {
            get
            {
                return this.filteredCapabilitiesInt;
            }
            private set
            {
                this.filteredCapabilitiesInt = value;
            }
        }

        public List<string> CapabilityNames
        {
            get
            {
                return this.capabilityNamesInt;
            }

            set
            {
                this.capabilityNamesInt = value;
            }
        }

        public bool UsesSecureService
        {
            get
            {
                return this.usesSecureService;
            }
            private set
            {
                this.usesSecureService = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the connection is known effective.
        /// </summary>
        /// <value><c>true</c> if the connection is known effective; otherwise, <c>false</c>.</value>
        public bool IsConnected
        {
            get
            {
                return this.xnpClient.IsConnected && !connectionIsServerStopped;
            }
        }

        public bool IsShuttingDown
        {
            get
            {
                return this.isShuttingDown;
            }
            private set
            {
                this.isShuttingDown = value;
            }
        }
        #endregion

        private void OnLinkStatusChanged(object sender, LinkOptions e)
        {
            if (sender == xnpClient)
            {
                if (this.StateChanged != null)
                {
                    this.StateChanged(this, e);
                }
            }
        }

        public ControllerState[] GetServices()
        {
            GetDeviceInfoResponse response;
            this.xnpClient.Transport.GetRegisteredDevices(out response);
            return response.DeviceList;
        }

        public void Connect(Descriptor descriptor, CancelToken cancelToken)
        {
            string pin = null;
            string puk = null;

            this.connectionIsServerStopped = false;
            this.UsesSecureService = descriptor.Source is CirronetLink;
            this.connectionData = descriptor;

            try
            {
                // While a shutdown is pending the link is only waited back into state and the
                // setup steps are skipped, so identity, capabilities and polling keep the values
                // from the earlier session.
                if (this.IsShuttingDown)
                {
                    XnpClientResult result = this.xnpClient.WaitForState(descriptor.Source);
                    if (result != 0)
                    {
                        throw this.driver.FromClientResult(result);
                    }

                    if (this.fetchingDataAtUdpLevel)
                    {
                        result = this.xnpUdpClient.WaitForState(descriptor.Source);
                        if (result != 0)
                        {
                            throw this.driver.FromClientResult(result);
                        }
                    }

                    return;
                }

                DeviceRegistry client = this.xnpClient;
                ((IPluginCatalog)client).RegisterAssembly(typeof(SsiConnection).GetTypeInfo().Assembly);
                ((IPluginCatalog)client).RegisterAssembly(this.driverAssembly);

                cancelToken.ThrowIfCanceled();
                // Cancelling during Connect resets the client so the blocking connect returns;
                // the registration is removed right after so a later cancel does not reset an
                // established session.
                cancelToken.Register(this.CancelConnect);
                pin = descriptor.Title;
                puk = descriptor.Code;

                // The pre-shared transform answers the instrument's access-level challenge;
                // OnPinPukRequested supplies PIN or PUK from the descriptor when prompted.
                IOperationResult connectResult = this.xnpClient.Connect(
                    descriptor.Source,
                    (level, seed) => RotateCipher.Transform(level, seed),
                    new PinPukCallback(this.OnPinPukRequested));
                cancelToken.Unregister(this.CancelConnect);

                if (!connectResult.Succeeded)
                {
                    // Header 28 reports an access refusal, so it is turned into an
                    // AuthorizationException carrying the attempt count and which credential was
                    // required and whether one was supplied.
                    if (connectResult.Outcome != null && connectResult.Outcome.Header == (ByteValue)28)
                    {
                        this.FailAccessDenied(pin, puk);
                    }

                    throw this.driver.CreateExceptionWithoutContext(connectResult.Status, connectResult.Outcome, this.CapabilityNames);
                }

                // Post-connect setup order matters: capabilities must be loaded before
                // FetchServiceInfos and StartPolling, because both consult SecondaryCapabilities
                // and ExtendedCapabilities, which are null until LoadCapabilities runs.
                try
                {
                    cancelToken.ThrowIfCanceled();
                    this.FetchSystemTime();
                    this.FetchInstrumentInfo();
                    this.LoadCapabilities();
                    this.FetchServiceInfos();
                    cancelToken.ThrowIfCanceled();
                    this.SubscribeEvents();
                    this.StartPolling();
                    cancelToken.ThrowIfCanceled();
                }
                catch (Exception)
                {
                    this.Close();
                    throw;
                }
            }
            catch (Exception)
            {
                this.Close();
                throw;
            }
        }

        private void FailAccessDenied(string pin, string puk)
        {
            throw new AuthorizationException(
                    "Access denied",
                    0,
                    this.pinAttempts,
                    this.pinStatus == PinStatus.PinRequired,
                    string.IsNullOrEmpty(pin) == false && this.pinStatus == PinStatus.PinRequired,
                    this.pinStatus == PinStatus.PukRequired,
                    string.IsNullOrEmpty(puk) == false && this.pinStatus == PinStatus.PukRequired);
        }

        private void FetchServiceInfos()
        {
            GetNextServiceDateCommand request;
            GetNextServiceDateResponse response;
            IOperationResult result;

            if (this.HasServiceFlag(CapabilityFlag.ServiceDate))
            {
                request = new GetNextServiceDateCommand();

                result = this.ExecuteRequest<GetNextServiceDateResponse>(request, this.xnpClient.Transport, out response);
                if (!result.Succeeded)
                {
                    throw this.driver.CreateException(result.Status, result.Outcome, "LoadServiceInfos failed;", this.CapabilityNames);
                }

                this.ServiceInfos = response.Date;
            }
        }

        private void FetchSystemTime()
        {
            IIndexedValue response;
            DateTime instrumentTime;
            GetSystemTimeRequest request = new GetSystemTimeRequest();

            DateTime requestSentTimestamp = DateTime.UtcNow;
            IOperationResult result = this.ExecuteRequest<IIndexedValue>(request, this.xnpClient.Transport, out response);

            if (!result.Succeeded)
            {
                throw this.driver.CreateException(result.Status, result.Outcome, "GetSystemTime failed;", this.CapabilityNames);
            }

            DateTime responseReceivedTimestamp = DateTime.UtcNow;
            // A reply of another type leaves TimeOffset unchanged, which is zero on a first
            // connect.
            SystemTimeSettings settings = response as SystemTimeSettings;
            if (settings == null)
            {
                return;
            }

            // Half the round trip is taken as the one-way delay. Example: sent at 10:00:00.000,
            // received at 10:00:00.200 gives a 100 ms correction added to the instrument time
            // before the offset is taken against the send time.
            TimeSpan roundTrip = responseReceivedTimestamp - requestSentTimestamp;
            AngleMath.TryToDateTime(settings.SystemTime, TimeSpan.FromMilliseconds(roundTrip.TotalMilliseconds / 2d), out instrumentTime);
            this.TimeOffset = instrumentTime - requestSentTimestamp;
        }

        private void FetchInstrumentInfo()
        {
            GetInstrumentInfoRequest request = new GetInstrumentInfoRequest();
            IIndexedValue response;

            IOperationResult result = this.ExecuteRequest<IIndexedValue>(request, this.xnpClient.Transport, out response);
            if (!result.Succeeded)
            {
                throw this.driver.CreateException(result.Status, result.Outcome, "GetInstrumentInfo failed;", this.CapabilityNames);
            }

            GetInstrumentInfoResponse info = response as GetInstrumentInfoResponse;
            if (info == null)
            {
                return;
            }

            this.InstrumentName = (string)info.Identity;
            this.InstrumentModel = (string)info.Hardware;
            this.InstrumentVersion = (string)info.Firmware;
            // The serial number joins the two parts with the second zero-padded to five digits,
            // e.g. 12 and 345 give "1200345".
            this.InstrumentSerialNumber = string.Format("{0}{1:00000}", info.Flags.Value, info.Options.Value);
        }

        internal void LoadCapabilities()
        {
            GetCapabilitiesV2Reply capabilitiesReply;
            GetCapabilitiesExResponse extendedReply;
            GetCapabilitiesExResponse secondaryReply;
            IOperationResult result;

            // Query capabilities
            GetCapabilitiesV2Request capabilitiesRequest = new GetCapabilitiesV2Request();
            result = this.ExecuteRequest<GetCapabilitiesV2Reply>(capabilitiesRequest, this.xnpClient.Transport, out capabilitiesReply);
            if (!result.Succeeded)
            {
                throw this.driver.CreateException(result.Status, result.Outcome, "GetCapabilities failed;", this.CapabilityNames);
            }

            this.CapabilitySet = capabilitiesReply.Entries;

            GetCapabilitiesExRequest extendedRequest = new GetCapabilitiesExRequest((BoolValue)true, global::Messages.CapabilitySet.Extended, new ItemList<UInt16Value>());

            result = this.ExecuteRequest<GetCapabilitiesExResponse>(extendedRequest, this.xnpClient.Transport, out extendedReply);
            if (!result.Succeeded)
            {
                throw this.driver.CreateException(result.Status, result.Outcome, "GetCapabilitiesEx failed;", this.CapabilityNames);
            }

            this.ExtendedCapabilities = extendedReply.Capabilities;

            GetCapabilitiesExRequest secondaryRequest = new GetCapabilitiesExRequest((BoolValue)true, global::Messages.CapabilitySet.Secondary, new ItemList<UInt16Value>());

            result = this.ExecuteRequest<GetCapabilitiesExResponse>(secondaryRequest, this.xnpClient.Transport, out secondaryReply);
            if (!result.Succeeded)
            {
                throw this.driver.CreateException(result.Status, result.Outcome, "GetCapabilitiesEx failed;", this.CapabilityNames);
            }

            this.SecondaryCapabilities = secondaryReply.Capabilities;

            List<int> rootCauses = new List<int>();
            List<int> allowedCodes = new List<int>();

            // Only extended capability 7016 is inspected; each of its End, Start and Limit fields
            // that is Denied triggers one root-cause query, and results from all queries are
            // merged without duplicates.
            foreach (WorkspaceState capability in extendedReply.Capabilities.Where(c => c.Options == (UInt16Value)7016))
            {
                if (capability.End == ReturnType.Invalid)
                {
                    this.GetCapabilityRootCauses(CauseInfo.End, ref rootCauses, ref allowedCodes);
                }

                if (capability.Start == ReturnType.Invalid)
                {
                    this.GetCapabilityRootCauses(CauseInfo.Start, ref rootCauses, ref allowedCodes);
                }

                if (capability.Limit == ReturnType.Invalid)
                {
                    this.GetCapabilityRootCauses(CauseInfo.Limit, ref rootCauses, ref allowedCodes);
                }
            }

            // Primary capability records are kept only when their code appears among the secondary
            // causes gathered above, and entry 7017 is then dropped from the result.
            WorkspaceState[] selected = capabilitiesReply.Items
                .SelectMany(header => header.Records.Where(record => allowedCodes.Contains((ushort)record.Options)))
                .ToArray();

            this.FilteredCapabilities = selected.Where(c => c.Options != (UInt16Value)7017).ToArray();

            // CapabilityNames holds the primary root-cause codes as invariant-culture decimal
            // strings and is passed into every exception created afterwards.
            this.CapabilityNames = rootCauses.Select(rootCause => rootCause.ToString(CultureInfo.InvariantCulture)).ToList();
        }

        public void OpenUdpLink()
        {
            string pin = this.connectionData.Title;
            string puk = this.connectionData.Code;

            IPEndPoint local = TcpLink.EphemeralEndpoint;
            // The UDP link reuses the address of the current TCP endpoint, so the primary
            // connection must come from a TcpLink or the cast throws.
            IPEndPoint ipEndpoint = new IPEndPoint(((TcpLink)this.connectionData.Source).RemoteEndpoint.Address, 6555);
            UdpLink udpLink = new UdpLink(local, ipEndpoint);

            IOperationResult result = this.xnpUdpClient.Connect(
                udpLink,
                (AccessLevel)18,
                (level, seed) => RotateCipher.Transform(level, seed),
                new PinPukCallback(this.OnPinPukRequested));

            if (!result.Succeeded)
            {
                if (result.Outcome != null && result.Outcome.Header == (ByteValue)28)
                {
                    this.FailAccessDenied(pin, puk);
                }

                // Header 23 on the UDP link is rejected with its own message rather than mapped
                // through the driver.
                if (result.Outcome != null && result.Outcome.Header == (ByteValue)23)
                {
                    throw new Exception("UDP link should not require session handling.");
                }

                throw this.driver.CreateExceptionWithoutContext(result.Status, result.Outcome, this.CapabilityNames);
            }

            // Set only after a successful UDP connect; Connect, Disconnect and Dispose use this
            // flag to decide whether the UDP client is touched.
            this.fetchingDataAtUdpLevel = true;
        }

        /// <summary>
        /// Adds each primary cause to config and each secondary cause to filter, skipping values
        /// already present; a null list is left untouched.
        /// </summary>
        private void GetCapabilityRootCauses(CauseInfo cause, ref List<int> config, ref List<int> filter)
        {
            CapabilityRootCauseCommand request = new CapabilityRootCauseCommand(cause);
            CapabilityRootCauseResponse response;

            IOperationResult result = this.ExecuteRequest<CapabilityRootCauseResponse>(request, this.xnpClient.Transport, out response);

            if (!result.Succeeded)
            {
                throw this.driver.CreateException(result.Status, result.Outcome, "CapabilityRootCause failed;", this.CapabilityNames);
            }

            UInt16Value[] rootcauses = response.PrimaryCauses;

            int i = 0;

            while (i < rootcauses.Length)
            {
                UInt16Value rootcause = rootcauses[i];

                if (config != null)
                {
                    // It must not already exist in the collection
                    if (config.Contains((ushort)rootcause) == false)
                    {
                        config.Add((ushort)rootcause);
                    }
                }

                ++i;
            }

            rootcauses = response.SecondaryCauses;

            for (i = 0; i < rootcauses.Length; ++i)
            {
                UInt16Value rootcause = rootcauses[i];

                if (filter != null)
                {
                    // It must not already exist in the collection
                    if (filter.Contains((ushort)rootcause) == false)
                    {
                        filter.Add((ushort)rootcause);
                    }
                }
            }
        }

        private void CancelConnect()
        {
            this.xnpClient.Reset();
        }

        public void Close()
        {
            this.Disconnect(0);
        }

        public void Disconnect(DisconnectMode mode)
        {
            IOperationResult result;

            // The link is lost already, meaning that 'Disconnect' is sent as last effort from the higher levels
            if (mode == (DisconnectMode)3)
            {
                this.IsShuttingDown = true;
                this.RevertWirelessChanges();
                Thread.Sleep(2000);
                return;
            }

            try
            {
                this.IsShuttingDown = false;
                this.UnsubscribeEvents();

                // CapabilitySet is null when connect failed before LoadCapabilities; StopPolling
                // would otherwise read SecondaryCapabilities while it is null.
                if (this.CapabilitySet != null)
                {
                    this.StopPolling();
                }

                if (mode == (DisconnectMode)2)
                {
                    // Order instrument firmware to shut down
                    this.ShutDownInstrument();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                result = this.xnpUdpClient.Disconnect();
                if (!result.Succeeded)
                {
                    throw this.driver.CreateExceptionWithoutContext(result.Status, result.Outcome, this.CapabilityNames);
                }

                this.fetchingDataAtUdpLevel = false;

                result = this.xnpClient.Disconnect();
                if (!result.Succeeded)
                {
                    throw this.driver.CreateExceptionWithoutContext(result.Status, result.Outcome, this.CapabilityNames);
                }
            }
        }

        private void SubscribeEvents()
        {
            // Removing before adding keeps a single subscription when Connect runs again on the
            // same transport.
            this.xnpClient.Transport.Opened -= new ServerMessageHandler(this.OnServerMessage);
            this.xnpClient.Transport.Opened += new ServerMessageHandler(this.OnServerMessage);
            this.xnpClient.Transport.Changed -= new NotificationHandler(this.OnNotification);
            this.xnpClient.Transport.Changed += new NotificationHandler(this.OnNotification);
            this.xnpClient.Transport.Changed -= new NotificationHandler(this.OnNotification);
            this.xnpClient.Transport.Changed += new NotificationHandler(this.OnNotification);
        }

        private void UnsubscribeEvents()
        {
            this.xnpClient.Transport.Opened -= new ServerMessageHandler(this.OnServerMessage);
            this.xnpClient.Transport.Changed -= new NotificationHandler(this.OnNotification);
            this.xnpClient.Transport.Changed -= new NotificationHandler(this.OnNotification);
        }

        private void OnServerMessage(object sender, ServerMessage message)
        {
            if (this.MessageReceived != null)
            {
                Task.Run(() => this.MessageReceived(sender, message));
            }
        }

        private void OnNotification(object sender, SessionRecord record, ITypedItem item)
        {
            PowerChangedEvent powerChanged = item as PowerChangedEvent;

            if (powerChanged != null)
            {
                Task.Run(() =>
                {
                    if (this.StatusChanged != null)
                    {
                        this.StatusChanged(this, new StateChangedEventArgs(powerChanged.Status));
                    }
                });
            }
        }

        /// <exception cref="TorvaDor.SsiException">Thrown if a binding error occured</exception>
        public void RegisterClient(byte appClientType, uint appClientId, out IDeviceChannel handler, bool useUdp)
        {
            if (useUdp)
            {
                this.RegisterUdpClient(appClientType, appClientId, out handler);
                return;
            }

            this.RegisterPrimaryClient(appClientType, appClientId, out handler);
        }

        /// <exception cref="TorvaDor.SsiException">Thrown if a binding error occured</exception>
        public void RegisterPrimaryClient(byte appClientType, uint appClientId, out IDeviceChannel handler)
        {
            IOperationResult result = this.xnpClient.AddDevice(appClientType, appClientId, out handler);
            if (!result.Succeeded)
            {
                throw this.driver.CreateException(result.Status, result.Outcome, string.Format("Failed to register instrument manager client {0} of type {1};", appClientId, appClientType), this.CapabilityNames);
            }
        }

        /// <exception cref="TorvaDor.SsiException">Thrown if a binding error occured</exception>
        public void RegisterUdpClient(byte appClientType, uint appClientId, out IDeviceChannel handler)
        {
            IOperationResult result = this.xnpUdpClient.Transport.RegisterClientToDevice(appClientType, 0, appClientId, out handler);
            if (!result.Succeeded)
            {
                throw this.driver.CreateException(result.Status, result.Outcome, string.Format("Failed to register instrument manager client {0} of type {1};", appClientId, appClientType), this.CapabilityNames);
            }
        }

        /// <exception cref="TorvaDor.SsiException">Thrown if a binding error occured</exception>
        public void UnregisterClient(byte appClientType, uint appClientId)
        {
            IOperationResult unbindinstrumentClientResult = this.xnpClient.RemoveDevice(appClientType, appClientId);
            if (!unbindinstrumentClientResult.Succeeded)
            {
                throw this.driver.CreateException(unbindinstrumentClientResult.Status, unbindinstrumentClientResult.Outcome, string.Format("Failed to unregister client {0};", appClientId), this.CapabilityNames);
            }
        }

        /// <exception cref="System.ArgumentNullException">Thrown if deviceHandler is null</exception>
        /// <exception cref="TorvaDor.SsiException">Thrown if a binding error occured</exception>
        public void UnregisterDeviceHandler(IDeviceChannel deviceHandler)
        {
            if (deviceHandler == null)
            {
                throw new ArgumentNullException("deviceHandler", "Device handler must not be null.");
            }

            IOperationResult unbindinstrumentClientResult = this.xnpClient.Transport.SendRequest(deviceHandler);
            if (!unbindinstrumentClientResult.Succeeded)
            {
                throw this.driver.CreateException(unbindinstrumentClientResult.Status, unbindinstrumentClientResult.Outcome, string.Format("Failed to unregister client {0};", deviceHandler.Model), this.CapabilityNames);
            }
        }

        /// <summary>
        /// Each stored credential is handed out once and then cleared, so a repeated prompt gets an
        /// empty string instead of the same rejected value.
        /// </summary>
        private string OnPinPukRequested(PinStatus status, byte attempts)
        {
            string pin;
            string puk;

            this.pinAttempts = attempts;
            this.pinStatus = status;
            pin = this.connectionData.Title;
            puk = this.connectionData.Code;

            if (status == PinStatus.PinRequired && !string.IsNullOrEmpty(this.connectionData.Title))
            {
                this.connectionData.Title = string.Empty;
                return pin;
            }

            if (status == PinStatus.PukRequired && !string.IsNullOrEmpty(this.connectionData.Code))
            {
                this.connectionData.Code = string.Empty;
                return puk;
            }

            return string.Empty;
        }

        public void SetDeviceName(string pin)
        {
            SetPin request = new SetPin((AsciiStringValue)pin);
            SetPinDescriptor response;
            this.SendRequest<SetPinDescriptor>(request, this.xnpClient.Transport, out response);
        }

        public PinStatus GetAuthorizationLevel()
        {
            GetPinPukStatus request = new GetPinPukStatus();
            GetPinPukStatusDescriptor response;
            this.SendRequest<GetPinPukStatusDescriptor>(request, this.xnpClient.Transport, out response);
            return response.Status;
        }

        public void GetSessionInfo(out string pin, out string puk)
        {
            GetPinPuk request = new GetPinPuk();
            GetPinPukDescriptor response;
            this.SendRequest<GetPinPukDescriptor>(request, this.xnpClient.Transport, out response);
            pin = (string)response.Pin;
            puk = (string)response.Puk;
        }

        private void ShutDownInstrument()
        {
            // The shutdown sequence sends state 3 and then state 1, in that order.
            this.xnpClient.Transport.SetSupervisorState((StateId)3);
            this.xnpClient.Transport.SetSupervisorState((StateId)1);
        }

        private void StartPolling()
        {
            // With heartbeat support battery status is polled every 10 seconds starting
            // immediately; otherwise the instrument is asked to push it through a subscription.
            if (this.SupportsHeartbeat())
            {
                this.timerPollClientStatus = new Timer(new TimerCallback(this.PollStatus), null, 0, 10000);
                return;
            }

            SubscribeMessage subscribeMessage = new SubscribeMessage(ConfigCommand.Subscribe, (ByteValue)9, (ByteValue)0, (UInt16Value)0, (UInt32Value)0);
            this.SendCommand(subscribeMessage, this.xnpClient.Transport);
        }

        public void RequestStatus()
        {
            BatteryStatusRecord request = new BatteryStatusRecord();
            BatteryStatusContainer response;
            this.SendRequest<BatteryStatusContainer>(request, this.xnpClient.Transport, out response);

            if (this.StatusChanged != null)
            {
                this.StatusChanged(this, new StateChangedEventArgs(response.Battery));
            }
        }

        private void StopPolling()
        {
            if (this.SupportsHeartbeat())
            {
                if (this.timerPollClientStatus == null)
                {
                    return;
                }

                this.timerPollClientStatus.Dispose();
                this.timerPollClientStatus = null;
                return;
            }

            if (this.xnpClient.IsConnected == false)
            {
                return;
            }

            SubscribeMessage unsubscribeMessage = new SubscribeMessage(ConfigCommand.Unsubscribe, (ByteValue)9, (ByteValue)0, (UInt16Value)0, (UInt32Value)0);
            this.SendCommand(unsubscribeMessage, this.xnpClient.Transport);
        }

        private void PollStatus(object state)
        {
            // Ticks after the link drops are skipped; after a failed request the link is checked
            // again so a disconnect is not reported as an error.
            if (!this.IsConnected)
            {
                return;
            }

            BatteryStatusRecord request = new BatteryStatusRecord();
            BatteryStatusContainer response;
            IOperationResult result = this.ExecuteRequest<BatteryStatusContainer>(request, this.xnpClient.Transport, out response);

            if (!result.Succeeded)
            {
                if (!this.IsConnected)
                {
                    return;
                }

                if (this.ErrorOccurred != null)
                {
                    this.ErrorOccurred(this.driver.CreateExceptionWithoutContext(result.Status, result.Outcome, this.CapabilityNames));
                }

                // After a reported failure the timer is disposed, and the field keeps the disposed
                // instance until StopPolling clears it.
                this.timerPollClientStatus.Dispose();
                return;
            }

            if (this.StatusChanged != null)
            {
                this.StatusChanged(this, new StateChangedEventArgs(response.Battery));
            }
        }

        internal bool SupportsHeartbeat()
        {
            // Capability 5031 in the secondary set marks heartbeat support; this throws if
            // capabilities have not been loaded.
            return this.SecondaryCapabilities.Any(c => c.Options == (UInt16Value)5031);
        }

        internal bool HasServiceFlag(CapabilityFlag flag)
        {
            // Any heartbeat-capable instrument counts as having every service flag; otherwise the
            // extended capability with that code must be Granted at Start.
            return this.SupportsHeartbeat()
                || this.ExtendedCapabilities.Any(c => (ushort)c.Options == (ushort)flag && c.Start == ReturnType.Valid);
        }

        public Handle GetLinkState()
        {
            GetActiveRadioRequest request = new GetActiveRadioRequest();
            GetActiveRadioReply response;
            this.SendRequest<GetActiveRadioReply>(request, this.xnpClient.Transport, out response);

            if (response.Radios.Any(r => r.Mode == Handle.Primary))
            {
                return Handle.Primary;
            }

            if (response.Radios.Any(r => r.Mode == Handle.Secondary))
            {
                return Handle.Secondary;
            }

            return Handle.None;
        }

        public void SetLinkState(Handle state)
        {
            // Ignore the request if the desired state is already active
            if (this.GetLinkState() == state)
            {
                return;
            }

            SetActiveRadioRequest request = new SetActiveRadioRequest((ItemList<SingleValueRecord>)new List<SingleValueRecord> { new SingleValueRecord(state) }.ToArray());
            this.SendCommand(request, this.xnpClient.Transport);
            this.ApplyWirelessChanges();
        }

        public void SetServiceName(string passkey)
        {
            WlanPasskeyMessage request = new WlanPasskeyMessage((UnicodeStringValue)passkey);
            this.SendCommand(request, this.xnpClient.Transport);
            this.ApplyWirelessChanges();
        }

        public GetNetworkInfoResponse GetStatusInfo()
        {
            GetNetworkInfoRequest request = new GetNetworkInfoRequest();
            GetNetworkInfoResponse response;
            this.SendRequest<GetNetworkInfoResponse>(request, this.xnpClient.Transport, out response);
            return response;
        }

        public GetChannelRangeResponse GetConfiguration()
        {
            GetChannelRangeRequest request = new GetChannelRangeRequest();
            GetChannelRangeResponse response;
            this.SendRequest<GetChannelRangeResponse>(request, this.xnpClient.Transport, out response);
            return response;
        }

        public void SetCapabilities(int rangeLimit, ChannelConfig2 config, IEnumerable<int> ranges)
        {
            SetChannelRangeRequest request = new SetChannelRangeRequest(
                config,
                (ItemList<UInt16Value>)ranges.Select(r => (UInt16Value)(ushort)r).ToArray(),
                (UInt16Value)(ushort)rangeLimit);

            this.SendCommand(request, this.xnpClient.Transport);
            this.ApplyWirelessChanges();
        }

        internal GetHalowApChannelsReply GetApChannels()
        {
            GetHalowApChannelsRequest request = new GetHalowApChannelsRequest();
            GetHalowApChannelsReply response;
            this.SendRequest<GetHalowApChannelsReply>(request, this.xnpClient.Transport, out response);
            return response;
        }

        public GetHalowNetworkApInfoReply GetDeviceConfig()
        {
            GetHalowNetworkApInfoRequest request = new GetHalowNetworkApInfoRequest();
            GetHalowNetworkApInfoReply response;
            this.SendRequest<GetHalowNetworkApInfoReply>(request, this.xnpClient.Transport, out response);
            return response;
        }

        public uint GetDeviceHandle()
        {
            return (uint)this.GetDeviceConfig().PrimaryChannel;
        }

        public void SetDeviceMode(uint channel)
        {
            SetHalowApChannelRequest request = new SetHalowApChannelRequest();
            SetHalowApChannelReply response;
            request.Channel = (UInt32Value)channel;
            this.SendRequest<SetHalowApChannelReply>(request, this.xnpClient.Transport, out response);
            this.ApplyWirelessChanges();
        }

        public void SetPowerMode(uint txPower)
        {
            SetHalowApTxPowerRequest request = new SetHalowApTxPowerRequest();
            SetHalowApTxPowerReply response;
            request.TxPower = (UInt32Value)txPower;
            this.SendRequest<SetHalowApTxPowerReply>(request, this.xnpClient.Transport, out response);
            this.ApplyWirelessChanges();
        }

        /// <summary>
        /// Sets the HaLow regulatory domain; the device takes it together with its current channel.
        /// </summary>
        public void SetDeviceRegion(Bounds region)
        {
            SetHalowApChannelAndRegionRequest request = new SetHalowApChannelAndRegionRequest((UInt32Value)this.GetDeviceHandle(), region);
            SetHalowApChannelAndRegionReply response;
            this.SendRequest<SetHalowApChannelAndRegionReply>(request, this.xnpClient.Transport, out response);
            this.ApplyWirelessChanges();
        }

        public void GetPairValues(out int radioConfig, out int networkConfig)
        {
            GetCirronetNetworkConfigurationRequest request = new GetCirronetNetworkConfigurationRequest();
            GetCirronetNetworkConfigurationResponse response;
            this.SendRequest<GetCirronetNetworkConfigurationResponse>(request, this.xnpClient.Transport, out response);
            radioConfig = (byte)response.RadioConfig;
            // The network value is read as signed and the radio value as unsigned, matching the
            // sbyte and byte used by SetLimits.
            networkConfig = (sbyte)response.NetworkConfig;
        }

        public void SetLimits(int radioConfig, int networkConfig)
        {
            SetCirronetNetworkConfigurationRequest request = new SetCirronetNetworkConfigurationRequest((SByteValue)(sbyte)networkConfig, (ByteValue)radioConfig);
            SetCirronetNetworkConfigurationResponse response;
            this.SendRequest<SetCirronetNetworkConfigurationResponse>(request, this.xnpClient.Transport, out response);
            this.ApplyWirelessChanges();
        }

        private void ApplyWirelessChanges()
        {
            ApplyWirelessChangesRequest request = new ApplyWirelessChangesRequest(ApplyMode.Apply);
            this.SendCommand(request, this.xnpClient.Transport);
        }

        private void RevertWirelessChanges()
        {
            ApplyWirelessChangesRequest request = new ApplyWirelessChangesRequest(ApplyMode.NoChange);
            this.SendCommand(request, this.xnpClient.Transport);
        }

        public void SendCommand(CommandBase command, IDeviceChannel deviceHandler)
        {
            IIndexedValue response;
            this.SendRequest<IIndexedValue>(command, deviceHandler, out response);
        }

        public void SendRequest<TResponse>(CommandBase command, IDeviceChannel deviceHandler, out TResponse response) where TResponse : class, IIndexedValue
        {
            IOperationResult result = this.ExecuteRequest<TResponse>(command, deviceHandler, out response);
            if (result.Succeeded)
            {
                return;
            }

            // A failed request on a dropped link is reported as NotConnectedException instead of
            // the driver's mapped error.
            if (!this.IsConnected)
            {
                throw new NotConnectedException();
            }

            throw this.driver.CreateExceptionWithoutContext(result.Status, result.Outcome, this.CapabilityNames);
        }

        public IOperationResult ExecuteRequest<TResponse>(CommandBase command, IDeviceChannel deviceHandler, out TResponse response) where TResponse : class, IIndexedValue
        {
            if (deviceHandler == null)
            {
                throw new ArgumentNullException("Device handler.");
            }

            return deviceHandler.Request<TResponse>(command, out response);
        }

        public void ReceiveResponse<TResponse>(IDeviceChannel deviceHandler, out TResponse response)
        {
            // Waits up to 20 seconds for an unsolicited value on the channel.
            IOperationResult result = deviceHandler.ReceiveValue<TResponse>(20000, out response);
            if (result.Succeeded)
            {
                return;
            }

            if (!this.IsConnected)
            {
                throw new NotConnectedException();
            }

            throw this.driver.CreateExceptionWithoutContext(result.Status, result.Outcome, this.CapabilityNames);
        }

        /// <summary>
        /// Sends the command and then waits up to timeoutMs for either a TEvent or a ResponseRecord
        /// on the channel; a ResponseRecord is turned into a driver exception. The shared
        /// responseSignal means only one such call may be in flight at a time.
        /// </summary>
        public void ExecuteAndAwait<TEvent>(CommandBase command, IDeviceChannel deviceHandler, int timeoutMs, out TEvent response) where TEvent : class, ITypedItem
        {
            ITypedItem received = null;
            bool linkDown = false;
            IIndexedValue reply;

            if (deviceHandler == null)
            {
                throw new ArgumentNullException("deviceHandler");
            }

            this.responseSignal.Reset();

            // The handler may run on another thread; it keeps the last matching item and wakes the
            // waiting caller.
            NotificationHandler eventHandler = (sender, record, item) =>
            {
                if (!(item is TEvent) && !(item is ResponseRecord))
                {
                    return;
                }

                received = item;
                this.responseSignal.Set();
            };

            LinkOptionsHandler linkHandler = (sender, options) =>
            {
                if (options.Mode == LinkMode2.Down)
                {
                    linkDown = true;
                }
            };

            deviceHandler.Changed += eventHandler;
            this.xnpClient.ConnectionStateChanged += linkHandler;

            IOperationResult result = this.ExecuteRequest<IIndexedValue>(command, deviceHandler, out reply);
            if (!result.Succeeded)
            {
                throw this.driver.CreateExceptionWithoutContext(result.Status, result.Outcome, this.CapabilityNames);
            }

            if (!this.responseSignal.WaitOne(timeoutMs))
            {
                if (linkDown)
                {
                    throw new NotConnectedException("Linkdown occured within command.");
                }

                if (!this.IsConnected)
                {
                    throw new NotConnectedException();
                }

                throw new OperationTimeoutException(string.Format("Timeout while waiting for {0}.", typeof(TEvent)));
            }

            deviceHandler.Changed -= eventHandler;
            this.xnpClient.ConnectionStateChanged -= linkHandler;

            // A link drop without any received item is reported as a disconnect even when the wait
            // itself was signalled.
            if (received == null & linkDown)
            {
                throw new NotConnectedException("Linkdown occured within command.");
            }

            if (received is TEvent)
            {
                response = (TEvent)received;
                return;
            }

            if (received is ResponseRecord)
            {
                ResponseRecord responseRecord = received as ResponseRecord;
                throw this.driver.CreateExceptionWithoutContext(responseRecord.Value.Status, responseRecord.Detail, this.CapabilityNames);
            }

            throw new SsiException("Unexpected Event: " + (received == null ? null : received.ToString()), 0);
        }

        public void Dispose()
        {
            // The clients are only disconnected while the primary link is up; the UDP client is
            // disposed only when a UDP session was opened.
            if (this.IsConnected)
            {
                if (this.fetchingDataAtUdpLevel)
                {
                    this.xnpUdpClient.Disconnect();
                }

                this.xnpClient.Disconnect();
            }

            if (this.fetchingDataAtUdpLevel)
            {
                this.xnpUdpClient.Dispose();
            }

            this.xnpClient.Dispose();
        }
    }
}
