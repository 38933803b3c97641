/*
 * Implements a generic sensor base that drives an Ssi connection through its lifecycle. Connect
 * builds a link descriptor (TCP for Ethernet, Wifi and HaLow, or a serial radio link) from the
 * connection settings, moves ConnectionState through Connecting to Connected, and delegates to
 * DoConnect. Handlers attached by SubscribeConnectionEvents feed trace and traffic logging, error
 * forwarding, capability reloads and link-state changes. A Down event while connected moves to
 * Standby and starts a background poll that either returns or forces a disconnect. Non-reentrant
 * operations pair BeginOperation with ExitBusyState around the Locked flag, and device errors are
 * formatted with TStatus names and raised through OnErrorOccurred.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Core.XnpProtocol;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Connection;

namespace Messages
{
  /// <summary>
  /// TStatus is used only as the enum type that GetXnpStatus parses status numbers into; TDevice
  /// must derive from RecordWrapper.
  /// </summary>
  internal abstract class Sx10SensorBase<TDevice, TStatus> : SensorBase where TDevice : RecordWrapper
  {
    /// <summary>
    /// Trace frames whose header FirstSetting equals this value carry an ASCII string payload,
    /// which OnXnpConnectionDataEvent decodes and logs.
    /// </summary>
    private const ushort StringMessageType = 21;

    /// <summary>
    /// Supplies the supported connection types and disconnect modes, maps request statuses to
    /// exceptions, and its LicenseName names the logger.
    /// </summary>
    private readonly ExceptionMappingDriver driverAdapter;

    /// <summary>
    /// Holds the name given to the latest BeginOperation, including a call that was then rejected
    /// as busy.
    /// </summary>
    private string actionNameInProgress;
    /// <summary>
    /// Receives the previous action name at each BeginOperation and is shown as the blocking
    /// operation in the busy message.
    /// </summary>
    private string actionLockOwner;
    /// <summary>
    /// One token serves every connect attempt; Connect clears it first and CancelConnect sets it.
    /// </summary>
    private readonly CancelToken cancelToken = new CancelToken();

    protected readonly List<ISsiInterface> interfaces = new List<ISsiInterface>();

    private readonly Logger mLogger;

    /// <summary>
    /// Set after the first logged traffic frame, so the protocol description is logged once per
    /// instance; nothing here resets it.
    /// </summary>
    private bool datalogged = false;

    /// <summary>
    /// Connect turns this off only when diagnostics carry LOGTRAFFIC set to exactly "Off".
    /// </summary>
    private bool mTrafficLogging = true;

    /// <summary>
    /// Created by Disconnect and stopped and dropped by the next link-state event.
    /// </summary>
    private Timer disconnectTimer;

    protected abstract bool IsInitialized();

    public bool UdpEnabled { get; protected set; } = false;

    public SsiConnection Connection { get; protected set; }

    /// <summary>
    /// Written under lock(this) in AcquireActionLock and ExitBusyState; Disconnect reads it without
    /// taking the lock.
    /// </summary>
    private bool Locked { get; set; }

    public TDevice Device { get; protected set; }

    protected override Logger Logger { get { return mLogger; } }

    protected Sx10SensorBase( ExceptionMappingDriver da )
    {
      this.driverAdapter = da;
      this.mLogger = new Logger( da.LicenseName );
    }

    /// <summary>
    /// The finalizer runs Dispose(false); that override returns at once unless disposing is true,
    /// so a finalizer pass does not touch Device or Connection.
    /// </summary>
    ~Sx10SensorBase()
    {
      Dispose(false);
    }

    /// <summary>
    /// Reads Connection, so it needs to run after a derived type has assigned Connection.
    /// </summary>
    protected void SubscribeConnectionEvents()
    {
      Connection.StateChanged += OnXnpConnectionOnConnectionEvent;
      Connection.MessageReceived += OnCapabilitiesChanged;
      Connection.ErrorOccurred += OnError;
      Connection.FrameReceived += OnXnpConnectionOnTrafficEvent;
      Connection.ExtendedFrameReceived += OnXnpConnectionDataEvent;
      Connection.FrameFilter += OnXnpConnectionDataReceivedEvent;
    }

    /// <summary>
    /// Returns the logger's enabled flag for every frame; the client and message ids are not
    /// examined.
    /// </summary>
    private bool OnXnpConnectionDataReceivedEvent(uint clientId, ushort msgId)
    {
      return Logger.Enabled();
    }

    private void OnXnpConnectionDataEvent(uint clientId, ushort serviceId, int headerSize, byte[] data)
    {
      TraceMessage xnpMessage = new TraceMessage();
      // The whole extended frame is parsed as a TraceMessage; the string payload is then read from
      // that message's payload bytes.
      xnpMessage.Read( new BinaryReader( new MemoryStream( data ) ), 1 );

      // Only string-type frames have their payload decoded; any other frame logs just the client
      // and service ids.
      if (xnpMessage.Header.FirstSetting == (UInt16Value)StringMessageType )
      {
        AsciiStringValue xnpString = new AsciiStringValue();

        if (xnpMessage.Header.FirstSetting == (UInt16Value)StringMessageType)
          xnpString.Read( new BinaryReader( new MemoryStream( xnpMessage.Payload.Data ) ), 1 );

        Logger.Debug( "SX10 Trace", "{0}| {1}| {2}", new object[3]
        {
          clientId,
          serviceId,
          xnpString
        } );
        return;
      }

      Logger.Debug( "SX10 Trace", "{0}| {1}| Non-string data.", new object[2]
      {
          clientId,
          serviceId
      } );
    }

    private void OnXnpConnectionOnTrafficEvent(int numBytes, byte[] data)
    {
      if ( Logger.Enabled() && this.mTrafficLogging == true )
      {
        if ( datalogged == false )
        {
          string xnp = Connection.GetDescription();
          Logger.Info( "SX10 LOG", "XNP protocol [{0}]", xnp );
          datalogged = true;
        }
        // Traffic logging is capped at 512 bytes: a 2000-byte frame logs its first 512 bytes under
        // "XNP(T)", while a 100-byte frame logs all 100 under "XNP".
        int len = numBytes > 512 ? 512 : numBytes;

        // The last argument is true when the frame's second byte is 1 or 4, so this indexing needs
        // a frame of at least two bytes.
        Logger.Traffic( numBytes > 512 ? "XNP(T)" : "XNP", data, len, (data[1]==1 || data[1]==4) );
      }
    }

    private void OnError(SsiException exception)
    {
      OnErrorOccurred( new SensorErrorEventArgs( this, exception ) );
    }

    private void OnCapabilitiesChanged(object sender, ServerMessage e)
    {
      // Only Regular server info messages trigger a capability reload; every other message is
      // ignored.
      if (e.Header == ServerInfo.Regular)
      {
        try
        {
          // The reload and error report run only when the power flags map to Connected; for
          // example, a Critical flag maps to Standby and skips both.
          if (CheckConnectionState() != ConnectionState.Connected)
          {
            return;
          }
          Connection.LoadCapabilities();
          ReportInstrumentErrors();
        }
        catch (SsiException exception)
        {
          OnErrorOccurred( new SensorErrorEventArgs( this, exception ) );
        }
        catch (Exception exception)
        {
          // Non-Ssi exceptions are wrapped with code 0 and kept as the inner exception, so
          // subscribers always receive an SsiException.
          OnErrorOccurred( new SensorErrorEventArgs( this, new SsiException( "Error while reacting on Changing Capabilities.", 0, exception ) ) );
        }
      }
    }

    private void OnXnpConnectionOnConnectionEvent(object sender, LinkOptions linkOptions)
    {
      Logger.Info("SX10 LOG", "XnpConnectionOnConnectionEvent {0}:{1}", linkOptions.Mode, linkOptions.Description );

      // Any pending 15-second timer started by Disconnect is stopped on every link event, so it
      // cannot fire after a newer state has arrived.
      if ( this.disconnectTimer != null )
      {
        this.disconnectTimer.Change( Timeout.Infinite, Timeout.Infinite );
      }
      this.disconnectTimer = null;

      var currentState = ConnectionState;
      // From Standby, only the Disconnected and Connected modes change the state; any other mode,
      // including Down, leaves Standby as it is.
      if ( currentState == ConnectionState.Standby )
      {
        if ( linkOptions.Mode == LinkMode2.Disconnected )
        {
          ConnectionState = ConnectionState.Disconnected;
        }
        else if ( linkOptions.Mode == LinkMode2.Connected )
        {
          ConnectionState = ConnectionState.Connected;
        }
        return;
      }

      // Connecting, Disconnecting and Disconnected ignore link events here; those states are set
      // by Connect and Disconnect.
      if ( currentState != ConnectionState.Connected )
      {
        return;
      }

      var connectionState = linkOptions.Mode;
      if ( connectionState == LinkMode2.Disconnected )
      {
        ConnectionState = ConnectionState.Disconnected;
        return;
      }
      if ( connectionState != LinkMode2.Down )
      {
        return;
      }

      // A Down event while connected re-derives the state from the device power flags.
      // Entering standby starts a background watchdog that later either confirms the reconnect or
      // forces a disconnect.
      var newState = CheckConnectionState();
      // With the link down, an instrument that is still running waits in standby for it.
      if ( newState == ConnectionState.Connected )
      {
        newState = ConnectionState.Standby;
      }
      ConnectionState = newState;
      if ( newState == ConnectionState.Standby )
      {
        Task.Run( () => CheckConnectionSignal() );
      }
    }

    /// <summary>
    /// Maps the power-state flags to a connection state. Precedence: no payload keeps the current
    /// state; Disconnecting stays; Critical gives Standby; then ButtonPowerOff gives Disconnected;
    /// SystemHeatCritical or SoftwarePowerOff give Disconnected; any other combination is treated as Connected.
    /// </summary>
    private ConnectionState CheckConnectionState()
    {
      // The payload is null after OnDisconnecting clears it; in that case the current state is
      // returned unchanged.
      if (this.Device.Payload == null)
      {
        return ConnectionState;
      }
      if (ConnectionState == ConnectionState.Disconnecting)
      {
        return ConnectionState.Disconnecting;
      }
      var powerState = this.Device.Payload.PowerState;
      // Critical is tested first, so Critical combined with SoftwarePowerOff still yields Standby.
      if ((powerState & BatteryStateCode.Critical) == BatteryStateCode.Critical)
      {
        return ConnectionState.Standby;
      }
      // For example, ButtonPowerOff with SystemHeatCritical falls to the final return and gives
      // Disconnected, SoftwarePowerOff alone gives Disconnected, and no flags give Connected.
      if ((powerState & BatteryStateCode.ButtonPowerOff) != BatteryStateCode.ButtonPowerOff)
      {
        if ((powerState & BatteryStateCode.SystemHeatCritical) == BatteryStateCode.SystemHeatCritical)
        {
          return ConnectionState.Disconnected;
        }
        if ((powerState & BatteryStateCode.SoftwarePowerOff) == BatteryStateCode.SoftwarePowerOff)
        {
          return ConnectionState.Disconnected;
        }
        return ConnectionState.Connected;
      }
      return ConnectionState.Disconnected;
    }

    /// <summary>
    /// Runs once, 15 seconds after Disconnect, and sets Connected only if the underlying connection
    /// still reports that it is connected.
    /// </summary>
    private void OnDisconnectTimerExpired(object state)
    {
      Console.WriteLine("Timer (15s) sending Connect state -> Connected");
      if (Connection.IsConnected)
      {
        ConnectionState = ConnectionState.Connected;
      }
    }

    private void CheckConnectionSignal()
    {
      // Nothing ever sets this event, so WaitOne acts as a one-second sleep and the loop polls at
      // most 300 times, about five minutes.
      var message = new ManualResetEvent( false );

      var counter = 0;

      while ( counter < 300 )
      {
        message.WaitOne( 1000 );
        if ( ConnectionState == ConnectionState.Connected )
        {
          // Only Connected together with IsInitialized returns without a disconnect. Connected but
          // not initialized breaks out to the forced disconnect, unless the state became Standby
          // between the two reads.
          if ( IsInitialized() )
          {
            return;
          }
          if ( ConnectionState != ConnectionState.Standby )
          {
            break;
          }
        }
        else if ( ConnectionState == ConnectionState.Disconnected )
        {
          // Disconnected ends the wait early, but DoDisconnect below still runs.
          break;
        }

        counter++;
      }
      // Reached after 300 polls that stayed outside Connected and Disconnected, or through a
      // break; it always uses GoToCharge and then sets Disconnected.
      this.DoDisconnect( DisconnectMode.GoToCharge );

      ConnectionState = ConnectionState.Disconnected;
    }

    public void HandleXnpError(ResponseRecord response)
    {
      // The status and detail are mapped together with the device's current root-cause names.
      var exception = driverAdapter.CreateExceptionWithoutContext( response.Value.Status, response.Detail, Device.GetNames() );
      NotifyError( exception );
    }

    public void NotifyError( SsiException exception )
    {
      var e = new SensorErrorEventArgs( this, exception );
      OnErrorOccurred( e );
    }

    /// <summary>
    ///   Set the current state to locked for non-reentrant code. \n
    ///   Call ExitBusyState at the end of the operation.
    /// </summary>
    /// <param name="actionName">Name of the action to include in the exception</param>
    public void BeginOperation( string actionName )
    {
      // Fail immediately if the instrument is not connected
      EnsureConnected();

      // The previous action name is shifted into the owner slot before the lock is checked, so
      // both fields change even when the call is rejected.
      actionLockOwner = actionNameInProgress;
      actionNameInProgress = actionName;
      AcquireActionLock();
    }

    private void AcquireActionLock()
    {
      lock ( this )
      {
        // Check if locked
        if ( Locked != false )
        {
          // The named message needs both names to be non-empty; for example, the first operation
          // after creation has a null owner and gets the generic busy exception.
          if ( !string.IsNullOrEmpty( actionNameInProgress ) && !string.IsNullOrEmpty( actionLockOwner ) )
          {
            throw new SensorBusyException( string.Format( "Executing operation '{0}' failed because '{1}' is executing.", actionNameInProgress, actionLockOwner ), null );
          }

          throw new SensorBusyException();
        }
        // Ok to proceed, set the lock
        Locked = true;
      }
    }

    public void EnsureConnected()
    {
      if ( ConnectionState != ConnectionState.Connected )
      {
        throw new NotConnectedException();
      }
    }

    public void ExitBusyState()
    {
      lock ( this )
      {
        // Clears the lock whatever caller set it and leaves both action names in place.
        Locked = false;
      }
    }

    public override IEnumerable<ConnectionType> ListSupportedConnectionTypes()
    {
      return driverAdapter.GetConnectionTypes();
    }

    public override IEnumerable<DisconnectMode> ListSupportedDisconnectModes()
    {
      return driverAdapter.GetDisconnectModes();
    }

    public override IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType)
    {
      // The result is copied into an array before it is returned.
      return driverAdapter.GetConnectionParameterTypes( connectionType ).ToArray();
    }

    public override IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType)
    {
      if (connectionParameterType == ConnectionParameterType.IP4)
      {
        // IP4 defaults come from TcpLink.DefaultEndpoint; serial defaults to port 1; radio
        // defaults to channel 1 in the range 0 to 63 and network 1 in the range 0 to 255.
        var defaultValues = TcpLink.DefaultEndpoint;
        return new ConnectionParameterIPSettings{
          Host = defaultValues.Address.ToString(),
          Port = defaultValues.Port
        };
      }

      if (connectionParameterType == ConnectionParameterType.Serial)
      {
        return new ConnectionParameterSerialSettings{
          Port = 1
        };
      }

      if (connectionParameterType == ConnectionParameterType.Radio)
      {
        return new ConnectionParameterRadioCommonSettings{
          Channel = 1,
          NetworkId = 1,
          ChannelMaximum = 63,
          ChannelMinimum = 0,
          NetworkIdMaximum = 255,
          NetworkIdMinimum = 0
        };
      }

      if (connectionParameterType == ConnectionParameterType.Pin)
      {
        return new ConnectionParameterPin();
      }

      if (connectionParameterType == ConnectionParameterType.Puk)
      {
        return new ConnectionParameterPuk();
      }

      if (connectionParameterType == ConnectionParameterType.Wifi)
      {
        return new ConnectionParameterWifiSettings();
      }

      if (connectionParameterType == ConnectionParameterType.HaLow)
      {
        return new ConnectionParameterHaLowSettings();
      }

      if (connectionParameterType == ConnectionParameterType.Diagnostic)
      {
        return new ConnectionParameterDiagnosticSettings();
      }

      throw new ArgumentException( "Unsupported connection parameter type", nameof( connectionParameterType ) );
    }

    public override void Connect(ConnectionSettings connectionSettings)
    {
      if (connectionSettings == null)
      {
        throw new ArgumentNullException( nameof(connectionSettings));
      }

      // A connect is allowed from Disconnected, or from any state while the connection reports
      // that it is shutting down.
      if (ConnectionState != ConnectionState.Disconnected && Connection.IsShuttingDown == false)
      {
        throw new AlreadyConnectedException("Can't connect because already connected!");
      }
      // Clears a cancellation left over from an earlier CancelConnect.
      cancelToken.ClearCancellation();

      ConnectionSettings = connectionSettings;
      var connectionType = connectionSettings.ConnectionType;
      var localEndPoint = TcpLink.EphemeralEndpoint;

      // A missing pin or puk parameter is replaced by a freshly created default object.
      var pinParameter = ConnectionSettings.GetParameter<IConnectionParameterPin>();
      if (pinParameter == null)
      {
        pinParameter = (IConnectionParameterPin)CreateConnectionParameter( ConnectionParameterType.Pin );
      }
      var pin = pinParameter.Pin;

      var pukParameter = ConnectionSettings.GetParameter<IConnectionParameterPuk>();
      if (pukParameter == null)
      {
        pukParameter = (IConnectionParameterPuk)CreateConnectionParameter( ConnectionParameterType.Puk );
      }
      var puk = pukParameter.Puk;

      var diagnostics = ConnectionSettings.GetParameter<IConnectionParameterDiagnosticSettings>() as ConnectionParameterDiagnosticSettings;
      // UDP is reset on each connect and enabled only by diagnostics UDP set to exactly "enable".
      // Without diagnostics, traffic logging keeps its previous setting.
      UdpEnabled = false;
      if (diagnostics != null)
      {
        if (diagnostics.Contains( "LOGTRAFFIC" ) && diagnostics.Get<string>( "LOGTRAFFIC" ) == "Off")
        {
          mTrafficLogging = false;
        }
        else
        {
          mTrafficLogging = true;
        }

        if (diagnostics.Contains( "UDP" ) && diagnostics.Get<string>( "UDP" ) == "enable")
        {
          UdpEnabled = true;
        }
      }

      Descriptor descriptor;
      switch (connectionType)
      {
        case ConnectionType.Ethernet:
        case ConnectionType.Wifi:
        case ConnectionType.HaLow:
        {
          var ipSettings = connectionSettings.GetParameter<IConnectionParameterIPSettings>();
          if (ipSettings == null)
          {
            ipSettings = (IConnectionParameterIPSettings)CreateConnectionParameter( ConnectionParameterType.IP4 );
          }
          // IPAddress.Parse accepts only a literal address, so a host name in Host raises a
          // FormatException before any link is built.
          var remoteEndPoint = new IPEndPoint( IPAddress.Parse( ipSettings.Host ), ipSettings.Port );
          var tcpLink = new TcpLink( localEndPoint, remoteEndPoint );
          tcpLink.Index = 2;
          descriptor = new Descriptor( tcpLink, pin, puk );
          break;
        }

        case ConnectionType.Radio:
        {
          var serialSettings = connectionSettings.GetParameter<IConnectionParameterSerialSettings>();
          if (serialSettings == null)
          {
            serialSettings = (IConnectionParameterSerialSettings)CreateConnectionParameter( ConnectionParameterType.Serial );
          }
          var radioSettings = connectionSettings.GetParameter<IConnectionParameterRadioCommonSettings>();
          if (radioSettings == null)
          {
            radioSettings = (IConnectionParameterRadioCommonSettings)CreateConnectionParameter( ConnectionParameterType.Radio );
          }
          // The Alternate carrier-detect mode is chosen only when XBayStatusQuery reports
          // availability.
          var carrierDetectMode = CirronetLink.CarrierDetectMode.Standard;
          if (XBayStatusQuery.IsXBayAvailable())
          {
            carrierDetectMode = CirronetLink.CarrierDetectMode.Alternate;
          }
          // A positive port becomes a Win32 device path, for example port 3 becomes \\.\COM3; a
          // port of 0 or less uses DeviceName instead.
          var portName = serialSettings.Port > 0 ? string.Format( "\\\\.\\COM{0}", serialSettings.Port ) : serialSettings.DeviceName;
          // Convert.ToSByte and Convert.ToByte throw OverflowException when out of range, for
          // example channel 200 or network id 300.
          descriptor = new Descriptor( new CirronetLink( portName, Convert.ToSByte( radioSettings.Channel ), Convert.ToByte( radioSettings.NetworkId ), carrierDetectMode ), pin, puk );
          break;
        }

        default:
          throw new ArgumentException( "Unknown or unsupported connection type!", nameof( connectionSettings ) );
      }

      // Any exception in this block, cancellation included, puts the state back to Disconnected
      // and is rethrown.
      try {
        cancelToken.ThrowIfCanceled();
        ConnectionState = ConnectionState.Connecting;

        mLogger.Info("SX10 LOG", "Connection type {0}", descriptor.Source.Description);

        DoConnect( descriptor, cancelToken );

        // A cancel that arrives during DoConnect tears the link down with GoToCharge before the
        // cancellation is thrown.
        if ( cancelToken.IsCanceled )
        {
          DoDisconnect(DisconnectMode.GoToCharge);
          cancelToken.ThrowIfCanceled();
        }

        ConnectionState = ConnectionState.Connected;
      }
      catch
      {
        ConnectionState = ConnectionState.Disconnected;
        throw;
      }
    }

    public T FindInterface<T>() where T : ISsiInterface
    {
      // Returns the first interface assignable to T, or null when none matches; unlike
      // GetInterface, it does not require a connection.
      return interfaces.OfType<T>().FirstOrDefault();
    }

    public override T GetInterface<T>()
    {
      EnsureConnected();
      return FindInterface<T>();
    }

    /// <summary>
    ///   Lists the interfaces of this total station.
    /// </summary>
    /// <returns>IEnumerable[InterfaceType]</returns>
    public override IEnumerable<InterfaceType> ListSupportedInterfaceTypes()
    {
      return interfaces.Select( _ => _.InterfaceType );
    }

    /// <summary>
    /// Yields the same interface types as ListSupportedInterfaceTypes, lazily, one per registered
    /// interface.
    /// </summary>
    public override IEnumerable<InterfaceType> ListLicensedInterfaceTypes()
    {
      foreach ( var totalstationInterface in interfaces )
      {
        yield return totalstationInterface.InterfaceType;
      }
    }

    public override void CancelConnect()
    {
      // Cancelling has an effect only while Connecting; in every other state the call does
      // nothing.
      if ( ConnectionState != ConnectionState.Connecting )
      {
        return;
      }

      cancelToken.Cancel();
    }

    public override void Disconnect(DisconnectMode disconnectMode )
    {
      if (Locked)
      {
        throw new SensorBusyException();
      }

      // Both Connected and Standby may be disconnected; any other state throws
      // NotConnectedException.
      if (ConnectionState != ConnectionState.Connected && ConnectionState != ConnectionState.Standby)
      {
        throw new NotConnectedException();
      }

      if ((IsSupported(disconnectMode) == false))
      {
        throw new NotSupportedModeException(string.Format("DisconnectMode: {0} not supported.", disconnectMode));
      }

      try
      {
        ConnectionState = ConnectionState.Disconnecting;
        DoDisconnect(disconnectMode);
        // Standby mode leaves the state at Standby and every other mode gives Disconnected; the
        // one-shot timer then checks again after 15000 ms.
        ConnectionState = (disconnectMode == DisconnectMode.Standby) ? ConnectionState.Standby : ConnectionState.Disconnected;
        this.disconnectTimer = new Timer( OnDisconnectTimerExpired, null, 15000, Timeout.Infinite);
      }
      catch
      {
        // A failed disconnect restores Connected, even when the call started from Standby.
        ConnectionState = ConnectionState.Connected;
        throw;
      }
    }

    public override void Disconnect()
    {
      Disconnect(DisconnectMode.GoToCharge);
    }

    protected virtual void DoConnect(Descriptor descriptor, CancelToken token)
    {
      Connection.Connect( descriptor, token );

      // If reporting device errors throws after the link is up, the connection is closed before
      // the exception propagates, so Connect sees a failure.
      try
      {
        ReportInstrumentErrors();
      }
      catch (Exception)
      {
        Connection.Close();
        throw;
      }
    }

    protected virtual void DoDisconnect(DisconnectMode mode)
    {
      Connection.Disconnect( mode );
    }

    protected override void OnConnected()
    {
      base.OnConnected();
      this.Device.Refresh();
    }

    protected override void OnDisconnecting()
    {
      // The payload is cleared before the base runs, so CheckConnectionState from then on returns
      // the current state unchanged.
      this.Device.Payload = null;
      base.OnDisconnecting();
    }

    private void ReportInstrumentErrors()
    {
      var errorList = this.Device.GetItems();
      // No device errors means no event is raised.
      if ( (errorList.Any() == false) )
      {
        return;
      }
      var array = errorList.Select( GetErrorMessage ).ToArray();
      var currentRootCauses = this.Device.GetNames();
      // For example, two errors give two lines joined by newlines, and root causes a and b append
      // a line "RootCauses: a, b".
      var message = string.Join( Environment.NewLine, array );

      if ( currentRootCauses.Count > 0 )
      {
        message += Environment.NewLine;
        message += "RootCauses: ";
        message += string.Join( ", ", currentRootCauses.ToArray() );
      }

      OnErrorOccurred( new SensorErrorEventArgs( this, new SsiException( "Instrument Errors:" + Environment.NewLine + message, 0 ) ) );
    }

    private string GetErrorMessage(WorkspaceState xnpDeviceData)
    {
      var text = string.Empty;
      // Builds "<TStatus name> [<Options>]" and then adds suffixes for user and factory
      // calibration values that are not Valid.
      text = string.Concat( text, GetXnpStatus( (ushort)xnpDeviceData.Options ), " [", xnpDeviceData.Options?.ToString(), "]" );
      if (xnpDeviceData.Limit != ReturnType.Valid)
      {
        text += string.Format( " (UserCalibration: {0})", xnpDeviceData.Limit );
      }
      if (xnpDeviceData.End != ReturnType.Valid)
      {
        text += string.Format( " (FactoryCalibration: {0})", xnpDeviceData.End );
      }
      if ( (xnpDeviceData.Items.Any()) == false )
        return text;
      var errorList = this.Device.GetItems();
      // Lists only the dependencies that also appear among the device's current error items, each
      // named through GetXnpStatus and joined by "; ".
      var source = xnpDeviceData.Items
        .Where( _ => errorList.Any( e => e.Options == (UInt16Value)_.Value ) )
        .Select( _ => GetXnpStatus( (ushort)_ ) )
        .ToArray();
      if ( source.Any() )
      {
        text += string.Format( " Dependencies: {0}", string.Join( "; ", source ) );
      }
      return text;
    }

    private static string GetXnpStatus(int xnpStatus)
    {
      try
      {
        // For a numeric string, Enum.Parse succeeds even for an undefined value, whose ToString is
        // the number itself, so 999 gives "999". "Unknown" is returned only when parsing throws,
        // for example when TStatus is not an enum type.
        return Enum.Parse(typeof(TStatus), xnpStatus.ToString( System.Globalization.CultureInfo.InvariantCulture ), false).ToString();
      }
      catch
      {
        return "Unknown";
      }
    }

    /// <summary>
    ///   Executes func repeatedly until it returns true or the attempts are used up;
    ///   stops early when func throws while the sensor is not connected.
    /// </summary>
    public void WaitUntil(int times, Func<bool> func)
    {
      // For example, times 3 allows at most three calls, and 0 or a negative value allows none. An
      // exception while Connected uses up one attempt and the loop goes on.
      while (times-- > 0)
      {
        try
        {
          if (func() )
            return;
        }
        catch (Exception)
        {
          if (ConnectionState != ConnectionState.Connected )
          {
            return;
          }
        }
      }
    }

    /// <summary>
    ///   Creates an SsiException from a request status object and optionally a status message,
    ///   that carries a detailed (text) message with additional status information.
    /// </summary>
    /// <param name="xnpRequestStatus">Request status for the XNP command</param>
    /// <param name="status"></param>
    /// <param name="context">Descriptor of the source, prepended to the status text</param>
    /// <param name="rootCauses"></param>
    /// <returns></returns>
    public SsiException CreateRequestException(RequestStatus xnpRequestStatus, SnapshotMessage status, string context, List<string> rootCauses)
    {
      // A null status is replaced by an empty message; a status that is passed in has its Body
      // overwritten in place.
      if (status == null)
      {
        status = new SnapshotMessage();
      }

      // Prepend the status text with a descriptor of the source
      status.Body = (AsciiStringValue)string.Format( "{0}({1}) ", context, status.Body );

      // For example, context "Aim" and body "busy" give the body "Aim(busy) " before mapping.
      return driverAdapter.CreateExceptionWithoutContext( xnpRequestStatus, status, rootCauses );
    }

    /// <summary>
    ///   Creates an SsiException from a request status object and optionally a status message,
    ///   that carries a detailed (text) message with additional status information.
    /// </summary>
    /// <param name="requestStatus">Request status for the XNP command</param>
    /// <param name="status"></param>
    /// <param name="rootCauses"></param>
    /// <returns></returns>
    public SsiException CreateRequestExceptionNoContext(RequestStatus requestStatus, SnapshotMessage status, List<string> rootCauses)
    {
      // An empty context makes the body "(<text>) ".
      return CreateRequestException( requestStatus, status, "", rootCauses);
    }

    protected override void Dispose(bool disposing)
    {
      if (!disposing)
      {
        return;
      }
      // Only Connected triggers a disconnect here; a sensor in Standby is disposed without one,
      // and Disconnect throws SensorBusyException if an operation holds the lock.
      if (ConnectionState == ConnectionState.Connected)
      {
        Disconnect();
      }
      Device.Dispose();
      Connection.Dispose();
      interfaces.Clear();
    }
  }
}
