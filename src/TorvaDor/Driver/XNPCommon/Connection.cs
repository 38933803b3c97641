/*
 * Wraps one XNP client handler to connect to an instrument, load its identity, capabilities and
 * service date, and pass connection, server, trace, traffic and battery events on to subscribers.
 * Connect either just switches the link after a warm disconnect, or runs a full connect followed
 * by a fixed load sequence; if any step fails, it disconnects and rethrows. Most requests go to
 * the supervisor handler through SendRequest and SendRequestWithInfo. Failures become
 * NotConnectedException when the link is down, or an exception mapped by the driver otherwise. The
 * capabilities loaded at connect drive Supports and IsSimulator, which choose between battery
 * polling on a timer and a power event subscription. Disconnect either keeps the session in warm
 * mode or tears it down fully.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Core.Battery;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.CoreCommon;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorManagement;
using Brimeto.Core.Variables;
using Brimeto.Core.WirelessNetworking;
using Brimeto.Core.XnpProtocol;
using TorvaDor.Connection;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.XnpClient.Interop;

namespace TorvaDor.Driver.XNPCommon
{
  internal partial class Connection : IDisposable
  {
    /// <summary>
    /// The same 300-second value is used to create the handler and to join a server session.
    /// </summary>
    internal const int DefaultSessionTimeoutSeconds = 300;

    /// <summary>
    /// Owns the link; every request, device registration and event in this class goes through it or
    /// its SupervisorHandler. It is created in the constructor and disposed in Dispose.
    /// </summary>
    private readonly XnpClientHandlerUser instrumentHandler;
    private readonly string instrumentName;
    private readonly DriverBase driver;
    /// <summary>
    /// Loaded into the handler's protocol handler on a fresh connect, alongside this class's own
    /// assembly.
    /// </summary>
    private readonly Assembly assembly;
    /// <summary>
    /// Set only on the simulator path of SubscribeToPowerEvents; it fires immediately and then
    /// every 10 seconds.
    /// </summary>
    private Timer batteryPollingTimer;
    /// <summary>
    /// Reset to false at the start of Connect; while it is true, IsConnected reports false even if
    /// the handler is still connected.
    /// </summary>
    private bool isClosing;
    /// <summary>
    /// Stored before any connection attempt, so it holds the most recent link info even if Connect
    /// fails.
    /// </summary>
    private LinkInfo lastLinkInfo;
    /// <summary>
    /// Read by ThrowAuthorizationException to decide which locked flags to report.
    /// </summary>
    private PinPukStatus pinPukStatus;
    /// <summary>
    /// Passed as the remaining-retries count of the AuthorizationException.
    /// </summary>
    private int retriesLeft;

    public readonly ManualResetEvent EventResetEvent = new ManualResetEvent(false);

    public event XnpConnectionEventHandler ConnectionEvent;

    public event XnpServerEventHandler ServerEvent;

    public event XnpTrafficCallback TrafficEvent;

    public event XnpClientApi.XnpClientTraceEventCallback TraceEvent;

    public event XnpClientApi.XnpClientIsTraceActiveCallback IsTraceActiveEvent;

    /// <summary>
    /// Given to the handler as its is-trace-active callback. It answers true only when both a
    /// trace-active subscriber and a trace subscriber exist and the former agrees, so no trace data
    /// is produced that nobody receives.
    /// </summary>
    private bool IsTraceActive(uint traceMask, ushort channel)
    {
      // Copied to a local so an unsubscribe between the null check and the call cannot leave a
      // null delegate to invoke.
      XnpClientApi.XnpClientIsTraceActiveCallback isTraceActiveEvent = this.IsTraceActiveEvent;
      if (isTraceActiveEvent != null && this.TraceEvent != null)
        return isTraceActiveEvent(traceMask, channel);
      return false;
    }

    private void TraceLogger(
      uint traceMask,
      ushort channel,
      int traceEventLength,
      byte[] traceEventBuffer)
    {
      if (this.TraceEvent == null)
        return;
      // Runs subscribers on a thread-pool task, so the handler's callback thread never waits for
      // subscriber work.
      Task.Run((Action) (() => this.TraceEvent(traceMask, channel, traceEventLength, traceEventBuffer)));
    }

    public event EventHandler<BatteryStatusUpdateEventArgs> BatteryUpdated;

    internal delegate void SensorErrorDelegate(SsiException exception);

    public event Connection.SensorErrorDelegate SensorError;

    /// <summary>
    /// The handler is named after the instrument and given the default session timeout. All four
    /// callbacks are wired before any connect, so events from the first attempt already reach this
    /// class.
    /// </summary>
    public Connection(Assembly assembly, DriverBase sallnicusInstrument)
    {
      this.assembly = assembly;
      this.driver = sallnicusInstrument;
      this.instrumentName = sallnicusInstrument.Name();
      this.instrumentHandler = new XnpClientHandlerUser(string.Format("{0} SSI driver", (object) this.instrumentName), (uint) DefaultSessionTimeoutSeconds);
      this.instrumentHandler.ConnectionEvent += new XnpConnectionEventHandler(this.Instance_ConnectionEvent);
      this.instrumentHandler.SetTrafficCallback(new XnpTrafficCallback(this.TrafficLogger));
      this.instrumentHandler.SetIsTraceActiveCallback(new XnpClientApi.XnpClientIsTraceActiveCallback(this.IsTraceActive));
      this.instrumentHandler.SetTraceEventCallback(new XnpClientApi.XnpClientTraceEventCallback(this.TraceLogger));
      // A new instance starts as not restarted, so its first Connect takes the full connect path.
      this.IsConnectionRestarted = false;
    }

    /// <summary>
    /// Returns the protocol version of the link to the sensor.
    /// </summary>
    public string GetLinkProtocol()
    {
      ProtocolVersion linkProtocol = this.instrumentHandler.GetLinkProtocol();
      // Tag and number are joined with no separator; for example, tag "V" and number 3 give "V3".
      return string.Format("{0}{1}", (object) linkProtocol.VersionTypeTag, (object) linkProtocol.VersionNumberId);
    }

    /// <summary>
    /// Returns firmware version of instrument.
    /// </summary>
    public string SensorDataFirmware { get; private set; }

    /// <summary>
    /// Returns model name of instrument.
    /// </summary>
    public string SensorDataModel { get; private set; }

    /// <summary>
    /// Returns name of instrument.
    /// </summary>
    public string SensorDataName { get; private set; }

    /// <summary>
    /// Returns serial number of instrument.
    /// </summary>
    public string SensorDataSerial { get; private set; }

    public TimeSpan SensorSystemTimeOffset { get; private set; }

    /// <summary>
    /// Next service date of the instrument.
    /// </summary>
    public TSyncTime SensorServiceDate { get; private set; }

    /// <summary>
    /// List of instrument capabilities.
    /// </summary>
    public CapabilityV2[] ActualCapabilities { get; private set; }

    /// <summary>
    /// List of valid instrument capabilities.
    /// </summary>
    public CapabilityV2[] ValidCapabilities { get; private set; }

    /// <summary>
    /// IsSimulator scans this array and Linq's Any rejects a null source, so IsSimulator and
    /// Supports can be used only after the capabilities are loaded.
    /// </summary>
    public CapabilityV2[] FunctionalCapabilities { get; private set; }

    public CapabilityV2[] BrokenCapabilities { get; private set; }

    /// <summary>
    /// Passed to each exception mapping call in this class, together with the request status and
    /// error info.
    /// </summary>
    public List<string> RootCauses { get; set; }

    /// <summary>
    /// Set from the link info type before connecting, so it reflects the latest attempt even when
    /// that attempt fails.
    /// </summary>
    public bool UsesCirronet { get; private set; }

    public bool IsConnected
    {
      get
      {
        // Both conditions are needed: the handler's link must be up, and this object must not be
        // marked as closing.
        return this.instrumentHandler.IsConnected && !this.isClosing;
      }
    }

    /// <summary>
    /// Disconnect sets this to true only for warm mode and to false for every other mode; Connect
    /// reads it to pick its path.
    /// </summary>
    public bool IsConnectionRestarted { get; private set; }

    private void Instance_ConnectionEvent(object sender, XnpConnectionInfo info)
    {
      // Only events from this object's own handler are forwarded, and the sender is replaced with
      // this Connection.
      if (sender != (object) this.instrumentHandler || this.ConnectionEvent == null)
        return;
      this.ConnectionEvent((object) this, info);
    }

    public DeviceInfo[] GetDevices()
    {
      GetDeviceInfo_Response responseData;
      // Returns the Devices array from the supervisor's device info response.
      this.instrumentHandler.SupervisorHandler.GetDeviceInfo(out responseData);
      return responseData.Devices;
    }

    /// <summary>
    /// A full connect runs these steps: load assemblies, connect with cancel support, map a failed
    /// result, then initialize and load instrument data and subscribe to events. Any exception on
    /// the way disconnects and rethrows.
    /// </summary>
    public void Connect(LinkInfo linkInfo, ProgressCallback callback)
    {
      string pin = (string) null;
      string puk = (string) null;
      this.isClosing = false;
      this.UsesCirronet = linkInfo.XnpLinkInfo is XnpCirronetLinkInfo;
      this.lastLinkInfo = linkInfo;
      try
      {
        // After a warm disconnect the session is still alive. Only the link is switched: no
        // assemblies are loaded, no data is reloaded and no cancel delegate is registered.
        if (this.IsConnectionRestarted)
        {
          XnpClientResult xnpClientResult = this.instrumentHandler.SwitchLinkTo(linkInfo.XnpLinkInfo);
          if (xnpClientResult != XnpClientResult.OK)
            throw this.driver.MapToException(xnpClientResult);
          // Returns with the properties still holding the values loaded by the earlier full
          // connect.
          return;
        }
        else
        {
          ((IXnpClientProtocolHandler) this.instrumentHandler).LoadAssembly(typeof (Connection).GetTypeInfo().Assembly);
          ((IXnpClientProtocolHandler) this.instrumentHandler).LoadAssembly(this.assembly);
        }
        // Cancellation is checked before connecting. Registering CancelConnect lets a cancel
        // during the blocking Connect call abort it through the handler.
        callback.ThrowIfCanceled();
        callback.AddCancelDelegate(new Action(this.CancelConnect));
        // Captured so an authorization failure can report whether a PIN or PUK was supplied.
        pin = linkInfo.Pin;
        puk = linkInfo.Puk;
        // The access-level callback answers 0 for every level and seed; PIN and PUK prompts go to
        // PinCallback.
        IRequestInfo requestInfo = this.instrumentHandler.Connect(linkInfo.XnpLinkInfo, new AccessLevelCallback((level, seed) => 0U), new PinPukCallback(this.PinCallback));
        // Removed once Connect returns, so later cancellations no longer reach the handler.
        callback.RemoveCancelDelegate(new Action(this.CancelConnect));
        if (!requestInfo.IsOk)
        {
          // Error code 28 in the error info is turned into an AuthorizationException built from
          // the PIN/PUK state; any other failure goes through the driver's mapping.
          if (requestInfo.ErrorInfo != null && requestInfo.ErrorInfo.ErrorCode == (TU8) 28)
            this.ThrowAuthorizationException(pin, puk);
          throw this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, this.RootCauses);
        }
        // The service date step calls Supports and the power subscription calls IsSimulator, and
        // both read the capability arrays. That is why both steps follow LoadCapabilitiesEx.
        // Cancellation is checked between groups of steps.
        try
        {
          callback.ThrowIfCanceled();
          this.InitializeConnection();
          this.LoadInstrumentInfo();
          this.LoadCapabilitiesEx();
          this.LoadNextServiceDate();
          callback.ThrowIfCanceled();
          this.LoadServerEvents();
          this.SubscribeToPowerEvents();
          callback.ThrowIfCanceled();
        }
        catch (Exception)
        {
          // Tears down the partly initialized connection before rethrowing the original exception.
          this.Disconnect();
          throw;
        }
      }
      catch (Exception)
      {
        // Also covers failures of the link switch, the assembly loads and the connect call itself;
        // throw keeps the original stack trace.
        this.Disconnect();
        throw;
      }
    }

    private void ThrowAuthorizationException(string pin, string puk)
    {
      // The four flags are: PIN locked, PIN locked with a PIN supplied, PUK locked, and PUK locked
      // with a PUK supplied. For example, status PinLocked with pin "1234" and no puk gives true,
      // true, false, false.
      throw new AuthorizationException("Accees denied", 0, this.retriesLeft, this.pinPukStatus == PinPukStatus.PinLocked, !string.IsNullOrEmpty(pin) && this.pinPukStatus == PinPukStatus.PinLocked, this.pinPukStatus == PinPukStatus.PukLocked, !string.IsNullOrEmpty(puk) && this.pinPukStatus == PinPukStatus.PukLocked);
    }

    /// <param name="xnpClient">XNPClient or derived instance with already established connection.</param>
    /// <exception cref="ArgumentNullException">Thrown if the xnpClient is null.</exception>
    private void ConnectServerSession(IXnpClient xnpClient)
    {
      if (xnpClient == null)
        throw new ArgumentNullException("xnpClient");
      SessionInfo responseData;
      // First reads the supervisor's current session id, then joins that session with the default
      // timeout; each step throws a mapped exception on failure.
      IRequestInfo requestInfo = xnpClient.SupervisorHandler.GetSessionInfo(out responseData);
      if (!requestInfo.IsOk)
        throw this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, this.RootCauses);
      requestInfo = xnpClient.JoinSession((uint) responseData.SessionId, (uint) DefaultSessionTimeoutSeconds);
      if (!requestInfo.IsOk)
        throw this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, this.RootCauses);
    }

    private void LoadNextServiceDate()
    {
      // When the capability is unsupported, the request is skipped and SensorServiceDate keeps its
      // earlier value.
      if (!this.Supports(CapabilityId.MainMaintenanceServiceDate))
        return;
      GetNextServiceDate_Request requestData = new GetNextServiceDate_Request();
      GetNextServiceDate_Response responseData;
      // Uses SendRequestWithInfo so the mapped exception can carry a context message.
      IRequestInfo requestInfo = this.SendRequestWithInfo<GetNextServiceDate_Response>((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler, out responseData);
      if (!requestInfo.IsOk)
        throw this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, "LoadServiceInfos failed;", this.RootCauses);
      this.SensorServiceDate = responseData.NextServiceDate;
    }

    private void LoadInstrumentInfo()
    {
      IResponseData responseData;
      IRequestInfo requestInfo = this.SendRequestWithInfo<IResponseData>((IRequestData) new GetInstrumentInfo_Request(), (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler, out responseData);
      if (!requestInfo.IsOk)
        throw this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, "GetInstrumentInfo failed;", this.RootCauses);
      GetInstrumentInfo_Response instrumentInfo = responseData as GetInstrumentInfo_Response;
      // If the response is not a GetInstrumentInfo_Response, the four properties stay unchanged
      // and no error is raised.
      if ((DeviceFuncBase) instrumentInfo == (DeviceFuncBase) null)
        return;
      this.SensorDataFirmware = (string) instrumentInfo.FirmwareVersion;
      // The model number is followed by the serial number, padded to at least five digits; for
      // example, model 12 and serial 345 give "1200345".
      this.SensorDataSerial = string.Format("{0}{1:00000}", (object) instrumentInfo.ModelNumber.Value, (object) instrumentInfo.SerialNumber.Value);
      this.SensorDataName = (string) instrumentInfo.InstrumentName;
      this.SensorDataModel = (string) instrumentInfo.ModelName;
    }

    /// <summary>
    /// Asks the supervisor for root causes and main capabilities of one status type and appends
    /// each id to the matching list; a null list is skipped.
    /// </summary>
    private void GetRootCauses(
      CapabilityStatusType statusType,
      ref List<int> rootCauses,
      ref List<int> mainCapabilities)
    {
      CapabilityRootCause_Response responseData;
      IRequestInfo requestInfo = this.SendRequestWithInfo<CapabilityRootCause_Response>((IRequestData) new CapabilityRootCause_Request(statusType), (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler, out responseData);
      if (!requestInfo.IsOk)
        throw this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, "CapabilityRootCause failed;", this.RootCauses);
      foreach (TU16 rootCause in responseData.RootCauses)
      {
        // The Contains check keeps entries unique; for example, an existing list [3] and a
        // response [3, 7] give [3, 7].
        if (rootCauses != null && !rootCauses.Contains((int) (ushort) rootCause))
          rootCauses.Add((int) (ushort) rootCause);
      }
      foreach (TU16 mainCapability in responseData.MainCapabilities)
      {
        if (mainCapabilities != null && !mainCapabilities.Contains((int) (ushort) mainCapability))
          mainCapabilities.Add((int) (ushort) mainCapability);
      }
    }

    private void CancelConnect()
    {
      // Registered as the cancel delegate only while the blocking connect call runs.
      this.instrumentHandler.CancelConnect();
    }

    /// <summary>
    /// Ends an already established connection.
    /// </summary>
    public void Disconnect()
    {
      // StateUndefined is not Warm, so this overload always tears the connection down fully.
      this.Disconnect(DisconnectMode.StateUndefined);
    }

    public void Disconnect(DisconnectMode mode)
    {
      // Any mode other than Warm removes event handlers, ends power updates and closes the handler
      // link.
      if (mode != DisconnectMode.Warm)
      {
        this.IsConnectionRestarted = false;
        this.RemoveEventHandlers();
        // A set ActualCapabilities is taken as the sign that capabilities were loaded, which the
        // power unsubscription relies on through IsSimulator. A connect that failed earlier skips
        // this step.
        if (this.ActualCapabilities != null)
          this.UnsubscribeFromPowerEvents();
        // Pairing mode is left before the handler disconnects, because leaving it sends state
        // changes over the link.
        if (mode == DisconnectMode.CirronetRepairKey)
          this.LeavePairingMode();
        IRequestInfo requestInfo = this.instrumentHandler.Disconnect();
        // A failed disconnect throws only after handlers are removed and power updates are
        // stopped.
        if (!requestInfo.IsOk)
          throw this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, this.RootCauses);
      }
      else
      {
        // Warm mode keeps the session, so the next Connect only switches the link; WarmReset
        // applies wireless changes right away.
        this.IsConnectionRestarted = true;
        this.WarmReset();
      }
    }

    private void LoadServerEvents()
    {
      // Each handler is removed before it is added, so repeated connects do not stack handlers; in
      // C#, removing a delegate that was never added does nothing.
      this.instrumentHandler.SupervisorHandler.ServerEvent -= new XnpServerEventHandler(this.SupervisorDevice_ServerEvent);
      this.instrumentHandler.SupervisorHandler.ServerEvent += new XnpServerEventHandler(this.SupervisorDevice_ServerEvent);
      this.instrumentHandler.SupervisorHandler.FiEvent -= new XnpFiEventHandler(this.SupervisorDevice_FiEvent);
      this.instrumentHandler.SupervisorHandler.FiEvent += new XnpFiEventHandler(this.SupervisorDevice_FiEvent);
      this.instrumentHandler.SupervisorHandler.FiEvent -= new XnpFiEventHandler(this.SupervisorDevice_FiEvent);
      this.instrumentHandler.SupervisorHandler.FiEvent += new XnpFiEventHandler(this.SupervisorDevice_FiEvent);
    }

    private void RemoveEventHandlers()
    {
      // Undoes LoadServerEvents, so no supervisor events reach this object after a full
      // disconnect.
      this.instrumentHandler.SupervisorHandler.ServerEvent -= new XnpServerEventHandler(this.SupervisorDevice_ServerEvent);
      this.instrumentHandler.SupervisorHandler.FiEvent -= new XnpFiEventHandler(this.SupervisorDevice_FiEvent);
      this.instrumentHandler.SupervisorHandler.FiEvent -= new XnpFiEventHandler(this.SupervisorDevice_FiEvent);
    }

    private void SupervisorDevice_ServerEvent(object sender, Server_Event serverEvent)
    {
      if (this.ServerEvent == null)
        return;
      // Relayed on a thread-pool task, so the supervisor's dispatch is not blocked; events raised
      // close together may reach subscribers in any order.
      Task.Run((Action) (() => this.ServerEvent(sender, serverEvent)));
    }

    private void SupervisorDevice_FiEvent(
      object sender,
      FiHeader headFi,
      IEventData eventData)
    {
      // Only power-changed events are handled; all other FI events are ignored.
      PowerChanged_Event powerChangedEvent = eventData as PowerChanged_Event;
      if (!(powerChangedEvent != (PowerChanged_Event) null))
        return;
      Task.Run((Action) (() =>
      {
        // Checked inside the task, so the subscribers present when the task runs receive the
        // event.
        if (this.BatteryUpdated == null)
          return;
        this.BatteryUpdated((object) this, new BatteryStatusUpdateEventArgs(powerChangedEvent.Status));
      }));
    }

    public void RegisterClient(byte deviceId, uint deviceSerial, out IXnpDeviceHandler deviceHandler)
    {
      // Uses false for the secondary-client flag.
      this.RegisterClient(deviceId, deviceSerial, out deviceHandler, false);
    }

    public void RegisterClient(
      byte deviceId,
      uint deviceSerial,
      out IXnpDeviceHandler deviceHandler,
      bool useSecondaryClient)
    {
      // On success, the handler returned for the device is what callers use for later requests to
      // that device.
      IRequestInfo requestInfo = this.instrumentHandler.AddDevice(deviceId, deviceSerial, out deviceHandler);
      if (!requestInfo.IsOk)
        throw this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, string.Format("Failed to register instrument manager client {0} of type {1};", (object) deviceSerial, (object) deviceId), this.RootCauses);
    }

    public void RemoveDevice(byte deviceType, uint serialNumber)
    {
      IRequestInfo requestInfo = this.instrumentHandler.RemoveDevice(deviceType, serialNumber);
      if (!requestInfo.IsOk)
        throw this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, string.Format("Failed to unregister client {0};", (object) serialNumber), this.RootCauses);
    }

    public void UnregisterClient(IXnpDeviceHandler deviceHandler)
    {
      // Null is rejected before any request is sent.
      if (deviceHandler == null)
        throw new ArgumentNullException("deviceHandler", "Device handler must not be null.");
      IRequestInfo requestInfo = this.instrumentHandler.SupervisorHandler.UnregisterClientFromDevice(deviceHandler);
      if (!requestInfo.IsOk)
        throw this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, string.Format("Failed to unregister client {0};", (object) deviceHandler.Name), this.RootCauses);
    }

    public void SetPin(string pin)
    {
      SetPin_Request requestData = new SetPin_Request((TStringA) pin);
      SetPin_Response responseData;
      this.SendRequest<SetPin_Response>((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler, out responseData);
    }

    public PinPukStatus GetPinPukStatus()
    {
      GetPinPukStatus_Request requestData = new GetPinPukStatus_Request();
      GetPinPukStatus_Response responseData;
      this.SendRequest<GetPinPukStatus_Response>((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler, out responseData);
      // SendRequest throws on failure, so the returned status always comes from a successful
      // response.
      return responseData.Status;
    }

    public void GetPinPuk(out string pin, out string puk)
    {
      GetPinPuk_Request requestData = new GetPinPuk_Request();
      GetPinPuk_Response responseData;
      this.SendRequest<GetPinPuk_Response>((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler, out responseData);
      pin = (string) responseData.Pin;
      puk = (string) responseData.Puk;
    }

    private void LeavePairingMode()
    {
      // Sets PairingMode and then Operational, in that order.
      this.instrumentHandler.SupervisorHandler.SetState(StateId.PairingMode);
      this.instrumentHandler.SupervisorHandler.SetState(StateId.Operational);
    }

    private void SubscribeToPowerEvents()
    {
      if (this.IsSimulator())
      {
        // In the simulator, battery state is polled instead: the timer fires at once, then every
        // 10,000 ms.
        this.batteryPollingTimer = new Timer(new TimerCallback(this.BatteryPollTrigger), (object) null, 0, 10000);
      }
      else
      {
        // UnsubscribeFromPowerEvents sends the same argument values with Disable, so the two
        // requests must stay in step.
        Subscribe_Request requestData = new Subscribe_Request(SubscriptionCommand.Enable, (TU8) (byte) 9, (TU8) 0, (TU16) (ushort) 0, (TU32) 0U);
        this.SendRequest((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler);
      }
    }

    /// <summary>
    /// Unlike the FI event path, subscribers run synchronously on the caller's thread.
    /// </summary>
    public void UpdatePower()
    {
      BatteryStatus_Request requestData = new BatteryStatus_Request();
      BatteryStatus_Response responseData;
      this.SendRequest<BatteryStatus_Response>((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler, out responseData);
      if (this.BatteryUpdated == null)
        return;
      this.BatteryUpdated((object) this, new BatteryStatusUpdateEventArgs(responseData.Status));
    }

    private void UnsubscribeFromPowerEvents()
    {
      if (this.IsSimulator())
      {
        // Nothing to do if the timer was never created or was already released.
        if (this.batteryPollingTimer == null)
          return;
        this.batteryPollingTimer.Dispose();
        this.batteryPollingTimer = (Timer) null;
      }
      else
      {
        // The disable request is sent only while the handler reports a connection.
        if (!this.instrumentHandler.IsConnected)
          return;
        Subscribe_Request requestData = new Subscribe_Request(SubscriptionCommand.Disable, (TU8) (byte) 9, (TU8) 0, (TU16) (ushort) 0, (TU32) 0U);
        this.SendRequest((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler);
      }
    }

    /// <summary>
    /// Runs on a timer thread. It does nothing once disconnected. On a failed read while still
    /// connected, it reports the mapped error through SensorError and disposes the timer, so
    /// polling stops after the first error.
    /// </summary>
    private void BatteryPollTrigger(object state)
    {
      if (!this.IsConnected)
        return;
      BatteryStatus_Response responseData;
      IRequestInfo requestInfo = this.SendRequestWithInfo<BatteryStatus_Response>((IRequestData) new BatteryStatus_Request(), (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler, out responseData);
      if (!requestInfo.IsOk)
      {
        // A failure caused by losing the link is dropped silently and the timer keeps running.
        if (!this.IsConnected)
          return;
        if (this.SensorError != null)
          this.SensorError(this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, this.RootCauses));
        this.batteryPollingTimer?.Dispose();
      }
      else if (this.BatteryUpdated != null)
        this.BatteryUpdated((object) this, new BatteryStatusUpdateEventArgs(responseData.Status));
    }

    internal bool IsSimulator()
    {
      // The simulator is recognized by a functional capability whose id is 5031.
      return ((IEnumerable<CapabilityV2>) this.FunctionalCapabilities).Any<CapabilityV2>((Func<CapabilityV2, bool>) (c => (int) (ushort) c.Id == 5031));
    }

    internal bool Supports(CapabilityId capability)
    {
      // A simulator counts as supporting every capability. Otherwise the capability must appear in
      // ValidCapabilities with status Ok.
      return this.IsSimulator() || ((IEnumerable<CapabilityV2>) this.ValidCapabilities).Any<CapabilityV2>((Func<CapabilityV2, bool>) (c => (int) (ushort) c.Id == (int) (ushort) capability && c.Valid == CapabilityStatus.Ok));
    }

    public LinkTypes GetActiveRadio()
    {
      GetActiveRadio_Request requestData = new GetActiveRadio_Request();
      GetActiveRadio_Response responseData;
      this.SendRequest<GetActiveRadio_Response>((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler, out responseData);
      // Any WiFi entry wins; every other list, including an empty one, is reported as Cirronet.
      if (responseData.Radios.Any<LinkTypeWrap>((Func<LinkTypeWrap, bool>) (t => t.Type == LinkTypes.WiFi)))
        return LinkTypes.WiFi;
      return LinkTypes.Cirronet;
    }

    public void SetActiveRadio(LinkTypes linkTyp)
    {
      // If the radio is already active, nothing is sent, which also avoids the restart request.
      if (this.GetActiveRadio() == linkTyp)
        return;
      SetActiveRadio_Request requestData = new SetActiveRadio_Request((TArray<LinkTypeWrap>) new List<LinkTypeWrap>()
      {
        new LinkTypeWrap(linkTyp)
      }.ToArray());
      this.SendRequest((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler);
      // The change is scheduled to apply when the current connection closes.
      this.RadioChangesRestart();
    }

    public GetNetworkInfo_Response GetNetworkInfo()
    {
      GetNetworkInfo_Request requestData = new GetNetworkInfo_Request();
      GetNetworkInfo_Response responseData;
      this.SendRequest<GetNetworkInfo_Response>((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler, out responseData);
      return responseData;
    }

    public GetChannelRange_Response GetChannelRange()
    {
      GetChannelRange_Request requestData = new GetChannelRange_Request();
      GetChannelRange_Response responseData;
      this.SendRequest<GetChannelRange_Response>((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler, out responseData);
      return responseData;
    }

    public void SetChannelRange(
      int serverChannel,
      RadioFrequency frequency,
      IEnumerable<int> channels)
    {
      // Channels are cast from int to ushort, which truncates in the default unchecked context;
      // for example, 65537 becomes 1.
      SetChannelRange_Request requestData = new SetChannelRange_Request(frequency, (TArray<TU16>) channels.Select<int, TU16>((Func<int, TU16>) (c => (TU16) (ushort) c)).ToArray<TU16>(), (TU16) (ushort) serverChannel);
      this.SendRequest((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler);
      this.RadioChangesRestart();
    }

    private void RadioChangesRestart()
    {
      // CurrentConnectionClose delays the wireless change until this connection ends, while
      // WarmReset uses Immediate.
      ApplyWirelessChanges_Request requestData = new ApplyWirelessChanges_Request(ApplyChangesTimeframe.CurrentConnectionClose);
      this.SendRequest((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler);
    }

    private void WarmReset()
    {
      ApplyWirelessChanges_Request requestData = new ApplyWirelessChanges_Request(ApplyChangesTimeframe.Immediate);
      this.SendRequest((IRequestData) requestData, (IXnpDeviceHandler) this.instrumentHandler.SupervisorHandler);
    }

    public void SendRequest(IRequestData requestData, IXnpDeviceHandler deviceHandler)
    {
      IResponseData responseData;
      // The response is discarded; only success or an exception matters.
      this.SendRequest<IResponseData>(requestData, deviceHandler, out responseData);
    }

    public void SendRequest<TResponseData>(
      IRequestData requestData,
      IXnpDeviceHandler deviceHandler,
      out TResponseData responseData)
      where TResponseData : class, IResponseData
    {
      IRequestInfo requestInfo = this.SendRequestWithInfo<TResponseData>(requestData, deviceHandler, out responseData);
      if (requestInfo.IsOk)
        return;
      // A failure while the link is down becomes NotConnectedException rather than a mapped error.
      if (!this.IsConnected)
        throw new NotConnectedException();
      throw this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, this.RootCauses);
    }

    /// <exception cref="ArgumentNullException">Thrown if device handler is null.</exception>
    public IRequestInfo SendRequestWithInfo<TResponseData>(
      IRequestData requestData,
      IXnpDeviceHandler deviceHandler,
      out TResponseData responseData)
      where TResponseData : class, IResponseData
    {
      // Null is rejected before the request is sent.
      if (deviceHandler == null)
        throw new ArgumentNullException("Device handler.");
      return deviceHandler.SendRequest<TResponseData>(requestData, out responseData);
    }

    public void WaitForEvent<TEventData>(IXnpDeviceHandler deviceHandler, out TEventData eventData)
    {
      // Waits with a timeout argument of 20000, then handles failures the same way as SendRequest.
      IRequestInfo requestInfo = deviceHandler.WaitForFiEvent<TEventData>(20000, out eventData);
      if (requestInfo.IsOk)
        return;
      if (!this.IsConnected)
        throw new NotConnectedException();
      throw this.driver.MapToException(requestInfo.Status, requestInfo.ErrorInfo, this.RootCauses);
    }

    public void Dispose()
    {
      // Calls the handler's disconnect directly, skipping event removal and power unsubscription,
      // and always disposes the handler afterwards.
      if (this.IsConnected)
        this.instrumentHandler.Disconnect();
      this.instrumentHandler.Dispose();
    }
  }
}
