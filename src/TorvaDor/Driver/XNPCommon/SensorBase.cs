using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Rt71GApi.XnpClientDotNet;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Connection;
using Brimeto.Types;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;
using BrimetoGen.Helpers;
using Array = System.Array;
using Battery = Brimeto.Core.Battery;

namespace TorvaDor.Driver.XNPCommon
{
    /// <summary>
    /// Base class for sensors.
    /// </summary>
    /// <typeparam name="TSallnicusInstrument">
    /// Instrument type <see cref="SallnicusInstrument"/>.
    /// </typeparam>
    /// <typeparam name="TCapabilityId">
    /// Instrument Capability enumeration type.
    /// </typeparam>
    internal abstract partial class SensorBase<TSallnicusInstrument, TCapabilityId> : DriverCommon.SensorBase
        where TSallnicusInstrument : SallnicusInstrument
    {
        /// <summary>
        /// Data type identifier of string based trace data.
        /// </summary>
        private const ushort StringDataTypeId = 21;

        /// <summary>
        /// Simple progress callback class.
        /// </summary>
        private readonly ProgressCallback ProgressCallback = new ProgressCallback();

        /// <summary>
        /// Local reference to driver.
        /// </summary>
        private readonly DriverBase _driver;

        /// <summary>
        /// Operation identifier.
        /// </summary>
        private string _activeOperation;

        /// <summary>
        /// Detail identifier.
        /// </summary>
        private string _activeOperationDetail;

        /// <summary>
        /// Local reference to the logging object.
        /// </summary>
        private readonly Logger _logger;

        /// <summary>
        /// Flags indicating that a command is currently executed by this driver.
        /// </summary>
        private bool m_isCommandActive;

        /// <summary>
        /// Allows to turn of the traffic logging.
        /// </summary>
        private bool enableTrafficLog;

        /// <summary>
        /// Flags indicating that the link protocol was already logged.
        /// </summary>
        private bool _linkProtocolLogged;

        /// <summary>
        /// Allows access to the Rt71GApi functionality like capabilities.
        /// </summary>
        public Connection XnpConnection { get; protected set; }

        /// <summary>
        /// Specialized instrument property.
        /// </summary>
        public TSallnicusInstrument Instrument { get; protected set; }

        /// <summary>
        /// Gets the sensor ssi interfaces.
        /// </summary>
        protected readonly List<ISsiInterface> Interfaces = new List<ISsiInterface>();

        /// <summary>
        /// The logging object.
        /// </summary>
        protected override Logger Logger
        {
            get { return _logger; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="driver">Driver.</param>
        protected SensorBase(DriverBase driver)
        {
            _driver = driver;
            _logger = new Logger(driver.LicenseName);
            _linkProtocolLogged = false;
            enableTrafficLog = true;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~SensorBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Initialize the TALK connectivity.
        /// </summary>
        protected void InitXnpConnection()
        {
            XnpConnection.ConnectionEvent += XnpConnectionEvent;
            XnpConnection.ServerEvent += XnpServerEvent;
            XnpConnection.SensorError += XnpSensorError;
            XnpConnection.TrafficEvent += XnpTrafficEvent;
            XnpConnection.TraceEvent += XnpTraceEvent;
            XnpConnection.IsTraceActiveEvent += XnpIsTraceActiveEvent;
        }

        /// <summary>
        /// Notification hook for established connections: allows derived classes to perform additional activities when the connection is successfully re-established.
        /// </summary>
        /// <returns>True if the reconnection was successful, false otherwise.</returns>
        protected abstract bool OnLinkReestablished();

        /// <summary>
        /// XNP trace event handler verifies the active trace mask to avoid unnecessary and costly traffic between test set applications and driver.
        /// </summary>
        private bool XnpIsTraceActiveEvent(uint traceMask, ushort channel)
        {
            // When this returns false, the connection can skip producing trace events entirely, so
            // a disabled logger costs no traffic.
            return Logger.Enabled();
        }

        /// <summary>
        /// XNP trace event handler. All XNP trace event are processed by SSI driver and delegated to SX10 log as final destination.
        /// </summary>
        private void XnpTraceEvent(uint traceMask, ushort channel, int traceEventLength, byte[] traceEventBuffer)
        {
            Trace_Event traceEvent = new Trace_Event();

            // Both trace parses use a version argument of 1. The inner string is parsed only when
            // the header says the data is string typed (id 21); any other payload is logged just
            // by mask and channel.
            BinaryReader binaryReader = new BinaryReader(new MemoryStream(traceEventBuffer));

            traceEvent.ParseBinaryStream(binaryReader, 1);

            if (traceEvent.TraceHeader.DataTypeId == (TU16)StringDataTypeId)
            {
                TStringA traceStringA = new TStringA();
                traceStringA.ParseBinaryStream(
                    new BinaryReader(new MemoryStream(traceEvent.TraceData.Data)),
                    1);

                Logger.Debug(
                    "SX10 Trace",
                    "{0}| {1}| {2}",
                    traceMask,
                    channel,
                    traceStringA);

                return;
            }

            // No string based message, just log somehow
            Logger.Debug(
                "SX10 Trace",
                "{0}| {1}| Non-string data.",
                traceMask,
                channel);
        }

        /// <summary>
        /// XNP traffic event handler. All XNP traffic send and received end up here and get logged.
        /// </summary>
        private void XnpTrafficEvent(int bufferLength, byte[] xnpBuffer)
        {
            // These checks come first so that no protocol query or buffer slicing happens when the
            // logger is off or LOGTRAFFIC was set to "Off" at connect time.
            if (!Logger.Enabled())
            {
                return;
            }

            if (!enableTrafficLog)
            {
                return;
            }

            // The link protocol is queried and logged once, on the first traffic event that passes
            // the logging checks. The flag is set only in the constructor and here, so later
            // connections on the same instance do not log it again.
            if (!_linkProtocolLogged)
            {
                string linkProtocol = XnpConnection.GetLinkProtocol();
                Logger.Info("SX10 LOG", "XNP protocol [{0}]", linkProtocol);
                _linkProtocolLogged = true;
            }

            var protocol = "XNP";

            // Buffers longer than 512 bytes are cut to their first 512 bytes in the log, and the
            // "(T)" suffix on the protocol name marks the entry as truncated. For example, a 2000
            // byte buffer logs 512 bytes as "XNP(T)", while a 300 byte buffer logs all 300 bytes
            // as "XNP".
            if (bufferLength > 512)
            {
                protocol += "(T)";
            }

            // The last argument is true when the second byte of the buffer is 1 or 4. This reads
            // xnpBuffer[1] without a length check, so the buffer must hold at least two bytes.
            Logger.Traffic(
                protocol,
                xnpBuffer,
                bufferLength > 512 ? 512 : bufferLength,
                xnpBuffer[1] == 1 || xnpBuffer[1] == 4);
        }

        /// <summary>
        /// XNP Client callback for Receiving all kind of error events from the connected XNP server.
        /// </summary>
        private void XnpSensorError(SsiException ssiException)
        {
            OnErrorOccurred(new SensorErrorEventArgs(this, ssiException));
        }

        /// <summary>
        /// XNP Server callback, as all kind of asynchronous server events can be received.
        /// </summary>
        private void XnpServerEvent(object sender, Server_Event serverEvent)
        {
            if (serverEvent.Reason !=
                ServerEventReason.SEREASON_CapabilitiesChanged)
            {
                return;
            }

            try
            {
                // Capabilities are reloaded only while connected. A change event that arrives
                // during connecting, disconnecting or a silent disconnect is ignored.
                ConnectionState connectionState = GetHeartbeatConnectionState();
                if (connectionState != ConnectionState.Connected)
                {
                    return;
                }

                // Capabilities must be reloaded before the check, otherwise
                // CheckBrokenCapabilities would report the stale set.
                XnpConnection.LoadCapabilitiesEx();

                CheckBrokenCapabilities();
            }
            catch (SsiException ssiException)
            {
                OnErrorOccurred(new SensorErrorEventArgs(this, ssiException));
            }
            catch (Exception exception)
            {
                OnErrorOccurred(
                    new SensorErrorEventArgs(
                        this,
                        new SsiException(
                            "Error while reacting on Changing Capabilities.",
                            0,
                            exception)));
            }
        }

        private void XnpConnectionEvent(object sender, XnpConnectionInfo info)
        {
            ConnectionState requestedConnState, lastConnectionState = ConnectionState;
            XnpConnectionState xnpConnState;

            // Events are only acted on while Connected or SilentDisconnected. In every other
            // state, including Connecting and Disconnecting, they are dropped so they cannot
            // override transitions that Connect and Disconnect drive themselves.
            if (lastConnectionState != ConnectionState.Connected)
            {
                if (lastConnectionState != ConnectionState.SilentDisconnected)
                {
                    return;
                }

                // While silently disconnected, only a plain Connected or Disconnected link event
                // moves the state. Any other link state leaves SilentDisconnected as it is.
                xnpConnState = info.ConnectionState;

                if (xnpConnState == XnpConnectionState.Disconnected)
                {
                    ConnectionState = ConnectionState.Disconnected;
                }
                else if (xnpConnState == XnpConnectionState.Connected)
                {
                    ConnectionState = ConnectionState.Connected;
                }

                return;
            }

            xnpConnState = info.ConnectionState;

            switch (xnpConnState)
            {
                case XnpConnectionState.Disconnected:
                    ConnectionState = ConnectionState.Disconnected;
                    break;

                // A lost link is judged by the last battery flags. When they point to a low comm
                // link or give no power-off reason, the state becomes SilentDisconnected and a
                // heartbeat is started off the event thread. When they show a power-off reason,
                // the state becomes Disconnected.
                case XnpConnectionState.LinkDown:
                    requestedConnState = GetHeartbeatConnectionState();

                    ConnectionState = requestedConnState;

                    if (requestedConnState == ConnectionState.SilentDisconnected)
                    {
                        // The heartbeat runs on the thread pool so this event handler returns at
                        // once. Its exceptions are not observed here.
                        Task.Run(() => Heartbeat());
                    }

                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// Gets the connection state on Heartbeat event.
        /// </summary>
        /// <returns>New connection state.</returns>
        private ConnectionState GetHeartbeatConnectionState()
        {
            // With no battery status (it is cleared in OnDisconnecting), the current state is
            // returned unchanged. A LinkDown event then leaves the state Connected.
            if (Instrument.LastBatteryStatus == null)
            {
                return ConnectionState;
            }

            switch (ConnectionState)
            {
                case ConnectionState.Disconnecting:
                    return ConnectionState.Disconnecting;

                default:
                    // Flag bit 4 is tested as a raw value ahead of the power-off flags. When it is
                    // set, the result is SilentDisconnected even if a power-off flag is also set.
                    byte cbBatteryFlags = 4;
                    var commLowLink = ((int)Instrument.LastBatteryStatus.BatteryFlag & cbBatteryFlags) == cbBatteryFlags;

                    if (commLowLink)
                    {
                        return ConnectionState.SilentDisconnected;
                    }

                    // Any one of button power-off, critical system heat or software power-off
                    // means the instrument shut itself down. This is reported as a real disconnect
                    // rather than a silent one.
                    var powerOff =
                        (Instrument.LastBatteryStatus.BatteryFlag & 
                            Battery.Flag.ButtonPowerOff) ==
                            Battery.Flag.ButtonPowerOff
                        ||
                        (Instrument.LastBatteryStatus.BatteryFlag &
                            Battery.Flag.SystemHeatCritical) ==
                            Battery.Flag.SystemHeatCritical
                        ||
                        (Instrument.LastBatteryStatus.BatteryFlag &
                            Battery.Flag.SoftwarePowerOff) ==
                            Battery.Flag.SoftwarePowerOff;

                    if (powerOff)
                    {
                        return ConnectionState.Disconnected;
                    }

                    // A link loss with no known shutdown reason counts as silent, so the
                    // connection may come back.
                    return ConnectionState.SilentDisconnected;
            }
        }

        /// <summary>
        /// Update all errors and causes.
        /// </summary>
        private void CheckBrokenCapabilities()
        {
            List<string> rootCauses;
            var message = string.Empty;

            var brokenCapabilities = Instrument.GetBrokenCapabilities();
            var anyBrokenCapabilities = brokenCapabilities.Any();

            // Nothing is raised when no capability is broken. Otherwise exactly one error event is
            // fired, listing one line per broken capability and root causes only when there are
            // any.
            if (!anyBrokenCapabilities)
            {
                return;
            }

            var caps = brokenCapabilities.Select(BrokenCapabilityToString).ToArray();

            // Root causes are fetched only after at least one broken capability is found.
            rootCauses = Instrument.GetRootCause();
            
            message += "Instrument Errors:" + Environment.NewLine;
            message += string.Join(Environment.NewLine, caps);

            if (rootCauses.Count > 0)
            {
                message += Environment.NewLine + "RootCauses: ";
                message += string.Join(", ", rootCauses.ToArray());
            }

            OnErrorOccurred(new SensorErrorEventArgs(this, new SsiException(message, 0)));
        }

        /// <summary>
        /// Converts the broken capability to a human readable string.
        /// </summary>
        /// <param name="cap">Instrument capability</param>
        /// <returns>Broken capability name.</returns>
        private string BrokenCapabilityToString(CapabilityV2 cap)
        {
            var result = string.Empty;

            var message = string.Format(
                "{0}{1} [{2}]", result, BrokenCapabilityId((ushort)cap.Id), cap.Id);
            

            if (cap.UserCalibrated != CapabilityStatus.Ok)
            {
                message += string.Format(
                    " (UserCalibration: {0})", cap.UserCalibrated);
            }
            if (cap.FactoryCalibrated != CapabilityStatus.Ok)
            {
                message += string.Format(
                    " (FactoryCalibration: {0})", cap.FactoryCalibrated);
            }

            if (!cap.Dependencies.Any())
            {
                return message;
            }

            // Only those dependencies that are themselves broken are listed. For example, with
            // dependencies {3, 7} and only 7 broken, the text gets " Dependencies: <name of 7>".
            var broken = Instrument.GetBrokenCapabilities();
            var depenencyIds = cap.Dependencies.Where(
                d => broken.Any(c => c.Id == (TU16) d.Value));

            var dependencies = 
                depenencyIds.Select(id => BrokenCapabilityId((ushort) id)).ToArray();
            if (dependencies.Any())
            {
                message += string.Format(
                    " Dependencies: {0}", string.Join("; ", dependencies));
            }

            return message;
        }

        /// <summary>
        /// Converts TCapabilityId ulong ID to its string enumeration for Logging.
        /// </summary>
        /// <param name="id">Requested Capability</param>
        private static string BrokenCapabilityId(int id)
        {
            try
            {
                // The id is parsed as its decimal text, so any number gives a value even if it is
                // not a defined member. The name of a defined value is shown, and an undefined id
                // comes back as its digits. "Unknown" is returned only when the parse throws, such
                // as when TCapabilityId is not an enum.
                return Enum.Parse(
                        typeof(TCapabilityId),
                        id.ToString(CultureInfo.InvariantCulture),
                        false).ToString();
            }
            catch
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// The function is called up to `tries` times and the loop stops on the first true result.
        /// An exception is swallowed and retried only while still Connected; once the connection is
        /// lost, the loop stops. Zero or a negative count calls nothing, and no failure is reported
        /// to the caller.
        /// </summary>
        public void RetryRecover(int tries, Func<bool> functionToRetry)
        {
            while (tries-- > 0)
            {
                try
                {
                    var result = functionToRetry();
                    if (result)
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                    if (ConnectionState != ConnectionState.Connected)
                    {
                        break;
                    }
                }
            }
        }

        #region public functions

        /// <summary>
        /// Map a server status code error to a known SSI exception.
        /// </summary>
        /// <param name="status">Status.</param>
        /// <param name="genericError">GenericError.</param>
        /// <param name="message">Error message.</param>
        /// <param name="rootCauses">Root Causes.</param>
        /// <returns></returns>
        public SsiException MapToException(
            RequestStatus status,
            GenericError genericError,
            string message,
            List<string> rootCauses)
        {
            // A null error is replaced so that the message prefix can always be attached. The
            // caller's GenericError object is changed in place: its ErrorString becomes
            // "message(previous) ".
            if (genericError == null)
            {
                genericError = new GenericError();
            }

            genericError.ErrorString =
                (TStringA)string.Format(
                "{0}({1}) ",
                message,
                genericError.ErrorString);

            return _driver.MapToException(status, genericError, rootCauses);
        }

        /// <summary>
        /// Map a server status code error to a known SSI exception.
        /// </summary>
        /// <param name="status">Status.</param>
        /// <param name="genericError">GenericError.</param>
        /// <param name="rootCauses">Root Causes.</param>
        /// <returns></returns>
        public SsiException MapToException(
            RequestStatus status,
            GenericError genericError,
            List<string> rootCauses)
        {
            // An empty message still wraps the old text, so the result is "(previous) ".
            return MapToException(status, genericError, "", rootCauses);
        }

        /// <summary>
        /// Fires a sensor event for the given error event.
        /// </summary>
        public void FireSensorError(ErrorEvent errorEvent)
        {
            SsiException ssiException;

            ssiException = _driver.MapToException(
                errorEvent.EventFiHeader.RequestStatus, 
                errorEvent.ErrorInfo,
                Instrument.GetRootCause());

            FireSensorError(ssiException);
        }

        /// <summary>
        /// Fires an sensor event for the given exception
        /// </summary>
        /// <param name="exception">Occurred exception.</param>
        public void FireSensorError(SsiException exception)
        {
            SensorErrorEventArgs eventArgs = 
                new SensorErrorEventArgs(this, exception);
            OnErrorOccurred(eventArgs);
        }

        #region guard CmdBegin / CmdEnd
        /// <summary>
        /// Blocks command execution while a driver command is executed.
        /// </summary>
        private void CheckNotBusy()
        {
            // The check and the set happen under one lock so that two commands cannot both see the
            // flag clear. Every successful call must be paired with CommandEnd, otherwise all
            // later commands and Disconnect fail as busy.
            lock (this)
            {
                if (m_isCommandActive)
                {
                    // The detailed message is used only when both the operation and the detail are
                    // set. Otherwise a plain busy exception is thrown.
                    if (!string.IsNullOrEmpty(_activeOperation) &&
                        !string.IsNullOrEmpty(_activeOperationDetail))
                    {
                        throw new SensorBusyException(
                            string.Format(
                                "Executing operation '{0}' failed because '{1}' is executing.",
                                _activeOperation,
                                _activeOperationDetail),
                            null);
                    }

                    throw new SensorBusyException();
                }

                m_isCommandActive = true;
            }
        }

        public void CheckConnected()
        {
            if (ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
        }

        /// <summary>
        /// Releases the command by resetting the command active flag.
        /// </summary>
        public void CommandEnd()
        {
            lock (this)
            {
                m_isCommandActive = false;
            }
        }
        #endregion

        #endregion

        #region SSI ISensor interface

        /// <summary>
        /// Lists all supported connection types.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<ConnectionType> ListSupportedConnectionTypes()
        {
            return _driver.ListAllConnectionTypes();
        }

        /// <summary>
        /// Lists supported disconnect modes.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<DisconnectMode> ListSupportedDisconnectModes()
        {
            return _driver.ListAllDisconnectModes();
        }

        /// <summary>
        /// Lists supported connection parameter types for the given connection type.
        /// </summary>
        /// <param name="connectionType">The connection type.</param>
        public override IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType)
        {
            return _driver.ListAllConnectionParameterTypes(connectionType).ToArray();
        }

        /// <summary>
        /// Creates a connection parameter object for the given type.
        /// </summary>
        /// <param name="connectionParameterType">The type.</param>
        public override IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType)
        {
            switch (connectionParameterType)
            {
                case ConnectionParameterType.IpSettings:
                    // The IP defaults come from the XNP TCP default remote endpoint.
                    System.Net.IPEndPoint remoteEndPoint =
                        XnpTcpLinkInfo.DefaultRemoteIPEndpoint;

                    return new ConnectionParameterIPSettings
                    {
                        Host = remoteEndPoint.Address.ToString(),
                        Port = remoteEndPoint.Port
                    };

                case ConnectionParameterType.SerialSettings:
                    return new ConnectionParameterSerialSettings
                    {
                        Port = 1
                    };

                case ConnectionParameterType.RadioCommonSettings:
                    // The radio defaults are channel 1 in the range 0..63 and network id 1 in the
                    // range 0..255.
                    return new ConnectionParameterRadioCommonSettings
                    {
                        Channel = 1,
                        NetworkId = 1,
                        ChannelMaximum = 63,
                        ChannelMinimum = 0,
                        NetworkIdMaximum = 255,
                        NetworkIdMinimum = 0
                    };

                case ConnectionParameterType.Pin:
                    return new ConnectionParameterPin();

                case ConnectionParameterType.Puk:
                    return new ConnectionParameterPuk();

                case ConnectionParameterType.WiFiSettings:
                    return new ConnectionParameterWifiSettings();

                case ConnectionParameterType.DiagnosticSettings:
                    return new ConnectionParameterDiagnosticSettings();

                default:
                    throw new ArgumentException(
                        "Unsupported connection parameter type", "connectionParameterType");
            }
        }

        /// <summary>
        /// Establishes a connection to the sensor.
        /// </summary>
        /// <param name="connectionSettings">Connection settings to be used.</param>
        public override void Connect(ConnectionSettings connectionSettings)
        {
            if (connectionSettings == null)
            {
                throw new ArgumentNullException("connectionSettings");
            }

            ConnectionType connType;
            LinkInfo linkInfo = null;

            // A second Connect is allowed only when the connection reports that it was restarted.
            // Otherwise any state other than Disconnected is rejected.
            ConnectionState state = ConnectionState;
            if (state != ConnectionState.Disconnected)
            {
                if (!XnpConnection.IsConnectionRestarted)
                {
                    throw new AlreadyConnectedException(
                                                "Can't connect because already connected!");
                }
            }

            // The callback is reset before each attempt so that a cancel from an earlier connect
            // does not abort this one.
            ProgressCallback.Reset();

            ConnectionSettings = connectionSettings;
            connType = connectionSettings.ConnectionType;

            IConnectionParameterPin pin =
                ConnectionSettings.GetParameter
                    <IConnectionParameterPin>();

            if (pin == null)
            {
                pin = (IConnectionParameterPin)
                      CreateConnectionParameter(ConnectionParameterType.Pin);
            }

            string pinString = pin.Pin;

            IConnectionParameterPuk puk =
                ConnectionSettings.GetParameter
                    <IConnectionParameterPuk>();

            if (puk == null)
            {
                puk = (IConnectionParameterPuk)
                      CreateConnectionParameter(ConnectionParameterType.Puk);
            }

            string pukString = puk.Puk;

            ConnectionParameterDiagnosticSettings diagnosticSettings =
                ConnectionSettings.GetParameter<IConnectionParameterDiagnosticSettings>()
                    as ConnectionParameterDiagnosticSettings;

            // We need the diagnostic Settings for Traffic log
            if (diagnosticSettings != null)
            {
                if (diagnosticSettings.Contains("LOGTRAFFIC") &&
                    diagnosticSettings.Get<string>("LOGTRAFFIC") == "Off")
                {
                    enableTrafficLog = false;
                }
                else
                {
                    enableTrafficLog = true;
                }
            }

            switch (connType)
            {
                case ConnectionType.Ip:
                case ConnectionType.WiFi:
                    IConnectionParameterIPSettings ipSettings =
                        connectionSettings.GetParameter
                            <IConnectionParameterIPSettings>();

                    if (ipSettings == null)
                    {
                        ipSettings = (IConnectionParameterIPSettings)
                                     CreateConnectionParameter(
                                         ConnectionParameterType.IpSettings);
                    }

                    // IPAddress.Parse accepts only a literal address. A host name throws
                    // FormatException here, before the state ever changes to Connecting.
                    IPEndPoint remoteIpEndPoint = new IPEndPoint(
                        IPAddress.Parse(ipSettings.Host), ipSettings.Port);

                    linkInfo = new LinkInfo(
                        new XnpTcpLinkInfo(
                            XnpTcpLinkInfo.DefaultLocalIPEndpoint,
                            remoteIpEndPoint),
                        pinString,
                        pukString);

                    break;

                case ConnectionType.GsmCsd:
                    IConnectionParameterSerialSettings serialSettings =
                        connectionSettings.GetParameter
                            <IConnectionParameterSerialSettings>();

                    if (serialSettings == null)
                    {
                        serialSettings =
                            (IConnectionParameterSerialSettings)
                            CreateConnectionParameter(
                                ConnectionParameterType.SerialSettings);
                    }

                    IConnectionParameterRadioCommonSettings
                        radioCommonSettings =
                            connectionSettings.GetParameter
                                <IConnectionParameterRadioCommonSettings>();

                    if (radioCommonSettings == null)
                    {
                        radioCommonSettings =
                            (IConnectionParameterRadioCommonSettings)
                            CreateConnectionParameter(
                                ConnectionParameterType.RadioCommonSettings);
                    }

                    XnpCirronetLinkInfo.CarrierDetect connectionCarrierDetect =
                        XnpCirronetLinkInfo.CarrierDetect.DCD;

                    // Carrier detect is RING on that platform and DCD elsewhere.
                    if (BrimetoRt71GApi.IsRunningOnYuma2())
                    {
                        connectionCarrierDetect =
                            XnpCirronetLinkInfo.CarrierDetect.RING;
                    }

                    linkInfo = new LinkInfo(
                        new XnpCirronetLinkInfo(
                            string.Format("COM{0}", serialSettings.Port),
                            Convert.ToSByte(radioCommonSettings.Channel),
                            Convert.ToByte(radioCommonSettings.NetworkId),
                            connectionCarrierDetect),
                        pinString,
                        pukString);

                    break;

                default:
                    throw new ArgumentException(
                        "Unknown or unsupported connection type!", "connectionSettings");
            }

            try
            {
                ProgressCallback.ThrowIfCanceled();

                ConnectionState = ConnectionState.Connecting;
                _logger.Info("SX10 LOG", "Connection type {0}", linkInfo.XnpLinkInfo.Description);
                DoConnect(linkInfo, ProgressCallback);

                // A cancel that arrives while DoConnect runs still lets the connect finish. The
                // link is then disconnected and the cancellation thrown, so the catch below leaves
                // the state at Disconnected.
                if (ProgressCallback.IsCancelationRequested)
                {
                    DoDisconnect(DisconnectMode.Normal);

                    ProgressCallback.ThrowIfCanceled();
                }

                ConnectionState = ConnectionState.Connected;
            }
            catch
            {
                // Every failure, cancellation included, ends at Disconnected before the exception
                // is passed on.
                ConnectionState = ConnectionState.Disconnected;
                throw;
            }
        }

        /// <summary>
        /// Gets the SSI interface for the given template without checking the sensors connection state.
        /// </summary>
        /// <typeparam name="T">
        /// The type of the interface, derived from ISsiInterface.
        /// </typeparam>
        /// <returns>
        /// The instance of the implementation class of the interface template, 
        /// if the interface was found; null otherwise.
        /// </returns>
        public T GetInterfaceInternal<T>() where T : ISsiInterface
        {
            return Interfaces.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Gets the SSI interface for the given template.
        /// </summary>
        /// <typeparam name="T">
        /// The type of the interface, derived from ISsiInterface.
        /// </typeparam>
        /// <returns>
        /// The instance of the implementation class of the interface template, 
        /// if the interface was found; null otherwise.
        /// </returns>
        public override T GetInterface<T>()
        {
            CheckConnected();

            return GetInterfaceInternal<T>();
        }

        /// <summary>
        /// Lists the supported interface types.
        /// </summary>
        /// <returns>Returns supported interface types</returns>
        public override IEnumerable<InterfaceType> ListSupportedInterfaceTypes()
        {
            return Interfaces.Select(interf => interf.InterfaceType);
        }

        /// <summary>
        /// Lists the sensor ssi interfaces.
        /// </summary>
        /// <returns>Returns list of sensor platform interfaces.</returns>
        public override IEnumerable<InterfaceType> ListLicensedInterfaceTypes()
        {
            foreach (var iFace in Interfaces)
            {
                yield return iFace.InterfaceType;
            }
        }

        /// <summary>
        /// A cancel is recorded only while Connecting. At any other time the call does nothing.
        /// </summary>
        public override void CancelConnect()
        {
            if (ConnectionState != ConnectionState.Connecting)
            {
                return;
            }

            ProgressCallback.RequestCancelation();
        }

        /// <summary>
        /// Terminates the sensor connection.
        /// </summary>
        /// <param name="disconnectMode">
        /// Used to specify which connection shall be removed if more than one ip connection is established.
        /// </param>
        public override void Disconnect(DisconnectMode disconnectMode)
        {
            // The busy flag is read here without the lock. A disconnect is refused while a command
            // is running.
            if (m_isCommandActive)
            {
                throw new SensorBusyException();
            }
            // SilentDisconnected is accepted as well, so a silently dropped link can still be torn
            // down completely.
            if (ConnectionState != ConnectionState.Connected &&
                ConnectionState != ConnectionState.SilentDisconnected)
            {
                throw new NotConnectedException();
            }

            if (!IsSupported(disconnectMode))
            {
                throw new NotSupportedModeException(
                    string.Format(
                        "DisconnectMode: {0} not supported.",
                        disconnectMode));
            }

            try
            {
                ConnectionState = ConnectionState.Disconnecting;

                DoDisconnect(disconnectMode);

                ConnectionState = disconnectMode == DisconnectMode.Silent
                                      ? ConnectionState.SilentDisconnected
                                      : ConnectionState.Disconnected;
            }
            catch
            {
                ConnectionState = ConnectionState.Connected;
                throw;
            }
        }

        /// <summary>
        /// Terminates the sensor connection.
        /// </summary>
        public override void Disconnect()
        {
            Disconnect(DisconnectMode.Normal);
        }

        protected virtual void DoConnect(LinkInfo linkInfo, ProgressCallback callback)
        {
            XnpConnection.Connect(linkInfo, callback);

            try
            {
                // A connect that finds broken capabilities raises an error event without throwing.
                // Only an exception from the check itself drops the fresh link, so that it is not
                // left open.
                CheckBrokenCapabilities();
            }
            catch (Exception)
            {
                XnpConnection.Disconnect();
                throw;
            }
        }
        protected virtual void DoDisconnect(DisconnectMode mode)
        {
            XnpConnection.Disconnect(mode);
        }

        /// <summary>
        /// Performs the actions required when the sensor is connected.
        /// </summary>
        protected override void OnConnected()
        {
            base.OnConnected();

            Instrument.UpdatePower();
        }
        #endregion

        protected override void OnDisconnecting()
        {
            // The battery status is cleared first, so heartbeat state checks made during and after
            // disconnect keep the current state instead of reading old flags.
            Instrument.LastBatteryStatus = null;
            base.OnDisconnecting();
        }

        /// <summary>
        /// Releases resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The finalizer reaches this with disposing false. Calls with false
            // release nothing.
            if (!disposing)
            {
                return;
            }

            // Only a Connected sensor is disconnected here. A silently disconnected one is
            // disposed without an explicit disconnect, and Disconnect throws if a command is still
            // active.
            if (ConnectionState == ConnectionState.Connected)
            {
                this.Disconnect();
            }

            this.Instrument.Dispose();

            XnpConnection.Dispose();

            this.Interfaces.Clear();
        }
    }
}
