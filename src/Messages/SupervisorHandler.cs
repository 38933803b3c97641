using Brimeto.Core;
using Brimeto.Core.XnpProtocol;
using Brimeto.Core.Supervisor;
using System;

namespace Messages
{
  internal class SupervisorHandler : RequestChannel, IExtendedChannel, IDeviceChannel
  {
    /// <summary>
    /// 150000 ms, which is 150 s. It is the default budget for the state get and set overloads.
    /// </summary>
    public const int DefaultTimeoutMs = 150000;
    private const ushort SupervisorAddress = 65535;
    private const string SupervisorName = "Supervisor";
    private NetworkMessageHandler responseReceived;
    private ServerMessageHandler opened;
    private StateChangeMessageHandler closed;
    private SessionMessageHandler faulted;
    private DeviceStateChangeMessageHandler recovered;
    private readonly System.Threading.ManualResetEvent stateChangedEvent = new System.Threading.ManualResetEvent(false);

    /// <summary>
    /// Registers the channel at type 255 and address 65535 with serial 0, under the name
    /// Supervisor.
    /// </summary>
    internal SupervisorHandler(IRequestQueue queue)
      : base(queue, byte.MaxValue, ushort.MaxValue, 0U, "Supervisor")
    {
    }

    public virtual IOperationResult GetRegisteredDevices(out GetDeviceInfoResponse response)
    {
      GetDeviceInfoRequest request = new GetDeviceInfoRequest((ByteValue) 0, (UInt16Value)0, (UInt32Value) 0);
      return this.Request<GetDeviceInfoResponse>(request, out response);
    }

    public virtual IOperationResult GetSupervisorInfo(out GetClientInfoReply reply)
    {
      GetClientInfoRequest request = new GetClientInfoRequest((UInt16Value)0);
      return this.Request<GetClientInfoReply>(request, out reply);
    }

    /// <summary>
    /// THandler must derive from RequestChannel, because it is initialized with the address, serial
    /// and name taken from the reply. Each of those fields must be present, or a Failed status is
    /// returned. handler may be non-null even when the result is Failed.
    /// </summary>
    public virtual IOperationResult RegisterClientToDevice<THandler>(byte deviceType, ushort address, uint serial, out THandler handler) where THandler : class, IDeviceChannel, new()
    {
      RegisterClientToDeviceRequest request = new RegisterClientToDeviceRequest((ByteValue) deviceType, (UInt16Value) address, (UInt32Value) serial);
      RegisterClientToDeviceResponse response;
      IOperationResult result = this.Request<RegisterClientToDeviceResponse>(request, out response);
      handler = default (THandler);
      if (result.Succeeded)
      {
        handler = System.Activator.CreateInstance<THandler>();
        if (!((object) handler is RequestChannel))
          return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue) 0, (AsciiStringValue) "Invalid device handler"));
        if (response == null)
          return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue) 0, (AsciiStringValue) "SupervisorHandler.RegisterClientToDevice: received RegisterClientToDevice_Response is null"));
        if (response.Serial == null)
          return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue) 0, (AsciiStringValue) "SupervisorHandler.RegisterClientToDevice: received RegisterClientToDevice_Response.TargetDeviceAddress is null"));
        if (response.Descriptor3 == null)
          return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue) 0, (AsciiStringValue) "SupervisorHandler.RegisterClientToDevice: received RegisterClientToDevice_Response.TargetDeviceSerial is null"));
        if (response.Credentials == null)
          return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue) 0, (AsciiStringValue) "SupervisorHandler.RegisterClientToDevice: received RegisterClientToDevice_Response.TargetDeviceName is null"));
        ((object) handler as RequestChannel).Initialize(this.Connection, deviceType, (ushort) response.Serial, (uint) response.Descriptor3, (string) response.Credentials);
        // The connection is set up only after the handler is initialized, using the address from
        // the reply rather than the requested one.
        result = this.Connection.SetupConnection((ushort) response.Serial);
      }
      return result;
    }

    public virtual IOperationResult RegisterClientToDevice(byte deviceType, ushort address, uint serial, out IDeviceChannel handler)
    {
      EmptyResponse channel;
      IOperationResult result = this.RegisterClientToDevice<EmptyResponse>(deviceType, address, serial, out channel);
      handler = channel;
      return result;
    }

    public virtual IOperationResult SendRequest(IDeviceChannel device)
    {
      IOperationResult result;
      try
      {
        // The device's Revision and Flags are sent as its type and address.
        UnregisterClientFromDeviceRequest request = new UnregisterClientFromDeviceRequest((ByteValue) device.Revision, (UInt16Value) device.Flags);
        UnregisterClientFromDeviceResponse response;
        result = this.Request<UnregisterClientFromDeviceResponse>(request, out response);
        // The local connection is deleted even if the unregister request failed. Only an exception
        // skips it.
        this.Connection.DeleteConnection(device.Flags);
      }
      catch (System.Exception ex)
      {
        // Exceptions become an Aborted status with code 1, so callers never see the exception.
        result = new StatusResponse(RequestStatus.Aborted, new SnapshotMessage((ByteValue) (byte) 1, (AsciiStringValue) ex.Message));
      }
      return result;
    }

    public virtual IOperationResult SetSupervisorState(StateId state) => this.SetSupervisorState(state, 150000);

    /// <summary>
    /// Reads the current state first and returns immediately if it already matches. Otherwise it
    /// sends the request, waits for a Completed state change event, logs the registered devices and
    /// checks the state again.
    /// </summary>
    public virtual IOperationResult SetSupervisorState(StateId state, int timeout)
    {
      System.Diagnostics.Stopwatch totalStopwatch = new System.Diagnostics.Stopwatch();
      System.Diagnostics.Stopwatch setupStopwatch = new System.Diagnostics.Stopwatch();
      System.Diagnostics.Stopwatch requestStopwatch = new System.Diagnostics.Stopwatch();
      totalStopwatch.Start();
      setupStopwatch.Start();
      // Measured right after start, so this is almost the full timeout. A timeout of 0 skips the
      // check.
      int remaining = timeout - (int) totalStopwatch.ElapsedMilliseconds;
      if (remaining <= 0 && timeout > 0)
        return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue) 0, (AsciiStringValue) string.Format("Failed to set state (wanted state = {0}), command timed out after {1} ms", state, timeout)));
      StateId currentState;
      IOperationResult result = this.GetSupervisorState(out currentState, remaining);
      if (!result.Succeeded)
        return result;
      if (state == currentState)
        return result;
      // Removing before adding leaves HandleStateChanged subscribed exactly once, even if an
      // earlier call returned early and left it attached.
      this.Closed -= new StateChangeMessageHandler(this.HandleStateChanged);
      this.Closed += new StateChangeMessageHandler(this.HandleStateChanged);
      // The event is reset after subscribing and before the request is sent. Only a Completed
      // notification that arrives for this request can release the wait below, not a leftover
      // signal from an earlier change.
      this.stateChangedEvent.Reset();
      SetStateRequest request = new SetStateRequest(state, default (StateId));
      setupStopwatch.Stop();
      requestStopwatch.Start();
      SetStateResponse response;
      result = this.Request<SetStateResponse>(this.NextHandle(), request, out response);
      requestStopwatch.Stop();
      // Boot, Off and PowerSave return as soon as the request is answered, without waiting for a
      // state change event or checking the state again. This is why the Boot checks further down
      // are not reached.
      if (!result.Succeeded || state == StateId.Boot || state == StateId.Off || state == StateId.PowerSave)
        return result;
      System.Diagnostics.Stopwatch waitStopwatch = new System.Diagnostics.Stopwatch();
      waitStopwatch.Start();
      // A timeout of 0 means wait for the state change event with no limit. A positive timeout is
      // a budget shared by every step, measured by totalStopwatch. For example, with 150000 ms and
      // 40000 ms already used, the wait gets 110000 ms.
      if (timeout != 0)
      {
        remaining = timeout - (int) totalStopwatch.ElapsedMilliseconds;
        if (remaining <= 0 && timeout > 0)
          return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue) 0, (AsciiStringValue) string.Format("Failed to set state (wanted state = {0}, current state = {1}), command timed out after {2} ms", state, currentState, timeout)));
        if (!this.stateChangedEvent.WaitOne(remaining, false))
          return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue) 0, (AsciiStringValue) string.Format("Failed to set state (wanted state = {0}, current state = {1}), state change event not received", state, currentState)));
      }
      else if (!this.stateChangedEvent.WaitOne())
        return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue) 0, (AsciiStringValue) string.Format("Failed to set state (wanted state = {0}, current state = {1}), state change event not received", state, currentState)));
      // Unsubscribed only on the success path. Early returns leave the handler attached, and the
      // remove-then-add at the next call deals with that.
      this.Closed -= new StateChangeMessageHandler(this.HandleStateChanged);
      waitStopwatch.Stop();
      Console.WriteLine("SupervisorHandler.SetSupervisorState(): Waited {0} ms for request+response and another {1} ms untils state change event received ({2} ms totally). ({3} -> {4})", requestStopwatch.ElapsedMilliseconds, waitStopwatch.ElapsedMilliseconds, requestStopwatch.ElapsedMilliseconds + waitStopwatch.ElapsedMilliseconds, currentState, state);
      GetDeviceInfoResponse devices;
      result = this.GetRegisteredDevices(out devices);
      if (result.Succeeded)
      {
        Console.WriteLine("   Current {0} devices are registered: ", devices.DeviceList.Length);
        foreach (ControllerState device in devices.DeviceList)
          Console.WriteLine("   {0} [{1}:{2}] @ {3}", device.FileCheck, (byte)device.Config, device.Schedule, device.Status);
      }
      // Listing the devices above also spends time from the same budget.
      remaining = timeout - (int) totalStopwatch.ElapsedMilliseconds;
      if (remaining <= 0 && timeout > 0)
        return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue) 0, (AsciiStringValue) string.Format("Failed to set state (wanted state = {0}, current state = {1}), command timed out after {2} ms", state, currentState, timeout)));
      // The state is read again after the event. The event only says a change completed, not which
      // state was reached.
      result = this.GetSupervisorState(out currentState, remaining);
      if (result.Succeeded && currentState == StateId.Run)
      {
        string summary;
        // Runs only when the supervisor reports Run. Its result and message are discarded, so it
        // never changes the returned result.
        this.CheckMainOperationalSummary(out summary);
      }
      if (!result.Succeeded)
        return result;
      // Boot is only treated as successful when the supervisor ends up in Configure.
      if (state == StateId.Boot && currentState != StateId.Configure)
        return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue) 0, (AsciiStringValue) string.Format("Failed to set state Boot where the current state shuld be Configure, wanted state = {0}, current state = {1}", state, currentState)));
      if (state == currentState || state == StateId.Boot)
        return result;
      return new StatusResponse(RequestStatus.Failed, new SnapshotMessage((ByteValue) 0, (AsciiStringValue) string.Format("Failed to set state, wanted state = {0}, current state = {1}", state, currentState)));
    }

    public virtual IOperationResult GetSupervisorState(out StateId state) => this.GetSupervisorState(out state, 150000);

    public virtual IOperationResult GetSupervisorState(out StateId state, int timeout)
    {
      System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
      stopwatch.Start();
      GetStateRequest request = new GetStateRequest();
      GetStateResponse response;
      IOperationResult result = this.Request<GetStateResponse>(this.NextHandle(), request, out response);
      if (result.Succeeded)
        state = (StateId) (byte) response.State;
      else
        state = StateId.None;
      // Polls once per second while the supervisor answers Busy. A timeout of 0 polls with no
      // limit. The elapsed time is only checked between polls, so the total can exceed the timeout
      // by up to a second plus one request.
      while (result.Status == RequestStatus.Busy && (timeout == 0 || stopwatch.ElapsedMilliseconds < timeout))
      {
        System.Threading.Thread.Sleep(1000);
        result = this.Request<GetStateResponse>(this.NextHandle(), request, out response);
        if (result.Succeeded)
          state = (StateId) (byte) response.State;
        else
          state = StateId.None;
      }
      return result;
    }

    public IOperationResult GetDeviceAddress(AccessLevel level, out uint address)
    {
      // address stays 0 when the request fails.
      address = 0U;
      GetUnlockAccessCodeRequest request = new GetUnlockAccessCodeRequest(level);
      GetUnlockAccessCodeResponse response;
      IOperationResult result = this.Request<GetUnlockAccessCodeResponse>(this.NextHandle(), request, out response);
      if (result.Succeeded)
        address = (uint) response.Token;
      return result;
    }

    public virtual IOperationResult AssignDeviceAddress(AccessLevel level, uint address)
    {
      UnlockAccessLevelRequest request = new UnlockAccessLevelRequest(level, (UInt32Value) address);
      UnlockAccessLevelReply reply;
      return this.Request<UnlockAccessLevelReply>(this.NextHandle(), request, out reply);
    }

    public virtual IOperationResult UnregisterDevice(uint address)
    {
      TryTerminateSessionRequest request = new TryTerminateSessionRequest((UInt32Value) address);
      TryTerminateSessionResponse response;
      return this.Request<TryTerminateSessionResponse>(request, out response);
    }

    public virtual IOperationResult GetVersionInfo(out PageGroup info)
    {
      GetSessionInfoRequest request = new GetSessionInfoRequest();
      GetSessionInfoResponse response;
      IOperationResult result = this.Request<GetSessionInfoResponse>(request, out response);
      // info is null whenever the request fails.
      info = result.Succeeded ? response.Info : null;
      return result;
    }

    /// <summary>
    /// Loops while the device rejects the code. A wrong PIN, where the reply succeeds with Pin
    /// false, or a failed PUK request asks the callback again. The loop ends when the callback
    /// returns null or empty, which gives an Aborted result with code 28.
    /// </summary>
    public IOperationResult UnlockDevice(PinPukCallback callback)
    {
      IOperationResult result;
      bool retry;
      do
      {
        retry = false;
        GetPinPukStatus statusRequest = new GetPinPukStatus();
        GetPinPukStatusDescriptor statusResponse;
        result = this.Request<GetPinPukStatusDescriptor>(statusRequest, out statusResponse);
        if (result.Succeeded)
        {
          PinStatus status = statusResponse.Status;
          ByteValue details = statusResponse.Details;
          // Any other status is only passed to the callback for information. The result stays the
          // successful status request.
          if (status == PinStatus.PinRequired)
          {
            if (callback != null)
            {
              string pin = callback(status, (byte) details);
              if (string.IsNullOrEmpty(pin))
              {
                result = new StatusResponse(RequestStatus.Aborted, new SnapshotMessage((ByteValue) 28, (AsciiStringValue) "No PIN code returned from callback, skipping unlock"));
              }
              else
              {
                TryUnlockWithPinCommand pinCommand = new TryUnlockWithPinCommand((AsciiStringValue) pin);
                TryUnlockWithPinResponse pinResponse;
                result = this.Request<TryUnlockWithPinResponse>(pinCommand, out pinResponse);
                // A failed PIN request is returned as is, without a retry. Only an explicit
                // rejection retries.
                if (result.Succeeded && !(bool) pinResponse.Pin)
                  retry = true;
              }
            }
            else
              result = new StatusResponse(RequestStatus.Aborted, new SnapshotMessage((ByteValue) 28, (AsciiStringValue) "Could not get PIN code, callback is null"));
          }
          else if (status == PinStatus.PukRequired)
          {
            if (callback != null)
            {
              string puk = callback(status, (byte) details);
              if (string.IsNullOrEmpty(puk))
              {
                result = new StatusResponse(RequestStatus.Aborted, new SnapshotMessage((ByteValue) 28, (AsciiStringValue) "No PUK code returned from callback, skipping unlock"));
              }
              else
              {
                UnlockWithPukCommand pukCommand = new UnlockWithPukCommand((AsciiStringValue) puk);
                UnlockWithPukResponse pukResponse;
                result = this.Request<UnlockWithPukResponse>(pukCommand, out pukResponse);
                // For PUK, any failed request retries, because this reply carries no accepted
                // flag.
                if (!result.Succeeded)
                  retry = true;
              }
            }
            else
              result = new StatusResponse(RequestStatus.Aborted, new SnapshotMessage((ByteValue) 28, (AsciiStringValue) "Could not get PUK code, callback is null"));
          }
          else if (callback != null)
            callback(status, (byte) details);
        }
      }
      while (retry);
      return result;
    }

    /// <summary>
    /// Returns true only when exactly one summary capability comes back and it is Valid. On false,
    /// message holds the reason or the collected capability lists.
    /// </summary>
    public virtual bool CheckMainOperationalSummary(out string message)
    {
      IOperationResult result;
      message = string.Empty;
      GetCapabilitiesExResponse response = null;
      GetCapabilitiesExRequest request = new GetCapabilitiesExRequest();
      request.Header = (BoolValue) false;
      request.Capabilities = CapabilitySet.Extended;
      // Asks only for capability 7016. The checks below expect exactly one entry back.
      request.PayloadKinds = (UInt16Value[]) new ItemList<UInt16Value>(new UInt16Value[1]{ (UInt16Value)7016 });
      int retries = 2;
      bool found = false;
      while (!found)
      {
        result = this.Request<GetCapabilitiesExResponse>(request, out response);
        if ((int) result.Status != 0)
          message = string.Format("GetCapabilitiesEx failed, {0}", result.GetStatusText());
        else if (response.Capabilities.Length < 1)
          message = string.Format("The response did not contain a MainOperationalSummary capability.");
        else if (response.Capabilities.Length > 1)
          message = string.Format("The response contains {0} MainOperationalSummary capabilities.", response.Capabilities.Length);
        else
          found = true;
        if (!found)
        {
          Console.WriteLine("CheckMainOperationalSummary() failed: " + message);
          System.Threading.Thread.Sleep(100);
          // Post-decrement starting at 2 gives four attempts before giving up. The counter goes 2,
          // 1, 0 and then -1, and only -1 fails the test. Each failed attempt waits 100 ms.
          if (retries-- < 0)
            return false;
        }
      }
      string invalidCapabilities = "   Invalid Capabilities: ";
      string notActualCapabilities = "   Not Actual Capabilities: ";
      // Details are gathered only when the summary is not Valid. Entries for 7016 itself are
      // skipped.
      if (response.Capabilities[0].Start != ReturnType.Valid)
      {
        GetCapabilitiesV2Request capabilitiesRequest = new GetCapabilitiesV2Request();
        GetCapabilitiesV2Reply capabilitiesReply;
        result = this.Request<GetCapabilitiesV2Reply>(capabilitiesRequest, out capabilitiesReply);
        // If this second request fails, the lists stay at their headings only, and false is still
        // returned below.
        if ((int) result.Status == 0)
        {
          foreach (HeaderRecord2 item in capabilitiesReply.Items)
          {
            foreach (WorkspaceState capability in item.Records)
            {
              if (capability.Options != (UInt16Value)7016)
              {
                // Invalid entries are listed as NOT OK. Other entries are listed as NOT ACTUAL
                // when their Options value is missing from the reply's Entries.
                if (capability.Start == ReturnType.Invalid)
                  invalidCapabilities += string.Format("\n      {0}:{1} reported by {2} [{3}:{4}] [NOT OK] Description: <{5}>", capability.Primary, capability.Options, string.IsNullOrEmpty(TypeRegistry.FormatName((byte) capability.Metadata.Position)) ? "Unknown" : TypeRegistry.FormatName((byte)capability.Metadata.Position), capability.Metadata.Position, capability.Metadata.Offset, string.IsNullOrEmpty(TypeRegistry.CreateDescribedValue((ushort) capability.Options).Description) ? "No description" : TypeRegistry.CreateDescribedValue((ushort)capability.Options).Description);
                else
                {
                  bool flag = false;
                  foreach (WorkspaceState actual in capabilitiesReply.Entries)
                  {
                    if (capability.Options == actual.Options)
                    {
                      flag = true;
                      break;
                    }
                  }
                  if (!flag)
                    notActualCapabilities += string.Format("\n      {0}:{1} reported by {2} [{3}:{4}] [NOT ACTUAL] Description: <{5}>", capability.Primary, capability.Options, string.IsNullOrEmpty(TypeRegistry.FormatName((byte) capability.Metadata.Position)) ? "Unknown" : TypeRegistry.FormatName((byte)capability.Metadata.Position), capability.Metadata.Position, capability.Metadata.Offset, string.IsNullOrEmpty(TypeRegistry.CreateDescribedValue((ushort) capability.Options).Description) ? "No description" : TypeRegistry.CreateDescribedValue((ushort)capability.Options).Description);
                }
              }
            }
          }
        }
      }
      if (response.Capabilities[0].Start != ReturnType.Valid)
      {
        message = "FuncOperationalSummary is not ok!";
        message = message + "\n" + invalidCapabilities;
        message = message + "\n" + notActualCapabilities;
        message = message + "\n";
        return false;
      }
      message = "FuncOperationalSummary is ok.";
      return true;
    }

    public event NetworkMessageHandler ResponseReceived
    {
      add
      {
        NetworkMessageHandler updated;
        NetworkMessageHandler current;
        do
        {
          // Lock-free add. The loop retries if another thread replaced the delegate between the
          // read and the CompareExchange, so no subscription is lost.
          current = this.responseReceived;
          updated = current + value;
        }
        while (System.Threading.Interlocked.CompareExchange<NetworkMessageHandler>(ref this.responseReceived, updated, current) != current);
      }
      remove
      {
        NetworkMessageHandler updated;
        NetworkMessageHandler current;
        do
        {
          // Same compare-and-swap retry as add, so concurrent removals do not overwrite each
          // other.
          current = this.responseReceived;
          updated = current - value;
        }
        while (System.Threading.Interlocked.CompareExchange<NetworkMessageHandler>(ref this.responseReceived, updated, current) != current);
      }
    }

    public event ServerMessageHandler Opened
    {
      add
      {
        ServerMessageHandler updated;
        ServerMessageHandler current;
        do
        {
          current = this.opened;
          updated = current + value;
        }
        while (System.Threading.Interlocked.CompareExchange<ServerMessageHandler>(ref this.opened, updated, current) != current);
      }
      remove
      {
        ServerMessageHandler updated;
        ServerMessageHandler current;
        do
        {
          current = this.opened;
          updated = current - value;
        }
        while (System.Threading.Interlocked.CompareExchange<ServerMessageHandler>(ref this.opened, updated, current) != current);
      }
    }

    public event StateChangeMessageHandler Closed
    {
      add
      {
        StateChangeMessageHandler updated;
        StateChangeMessageHandler current;
        do
        {
          current = this.closed;
          updated = current + value;
        }
        while (System.Threading.Interlocked.CompareExchange<StateChangeMessageHandler>(ref this.closed, updated, current) != current);
      }
      remove
      {
        StateChangeMessageHandler updated;
        StateChangeMessageHandler current;
        do
        {
          current = this.closed;
          updated = current - value;
        }
        while (System.Threading.Interlocked.CompareExchange<StateChangeMessageHandler>(ref this.closed, updated, current) != current);
      }
    }

    public event SessionMessageHandler Faulted
    {
      add
      {
        SessionMessageHandler updated;
        SessionMessageHandler current;
        do
        {
          current = this.faulted;
          updated = current + value;
        }
        while (System.Threading.Interlocked.CompareExchange<SessionMessageHandler>(ref this.faulted, updated, current) != current);
      }
      remove
      {
        SessionMessageHandler updated;
        SessionMessageHandler current;
        do
        {
          current = this.faulted;
          updated = current - value;
        }
        while (System.Threading.Interlocked.CompareExchange<SessionMessageHandler>(ref this.faulted, updated, current) != current);
      }
    }

    public event DeviceStateChangeMessageHandler Recovered
    {
      add
      {
        DeviceStateChangeMessageHandler updated;
        DeviceStateChangeMessageHandler current;
        do
        {
          current = this.recovered;
          updated = current + value;
        }
        while (System.Threading.Interlocked.CompareExchange<DeviceStateChangeMessageHandler>(ref this.recovered, updated, current) != current);
      }
      remove
      {
        DeviceStateChangeMessageHandler updated;
        DeviceStateChangeMessageHandler current;
        do
        {
          current = this.recovered;
          updated = current - value;
        }
        while (System.Threading.Interlocked.CompareExchange<DeviceStateChangeMessageHandler>(ref this.recovered, updated, current) != current);
      }
    }

    protected override void HandleMessage(uint address, SessionRecord record, ValueWrapper message)
    {
      ServerMessage serverMessage = null;
      bool unhandled = true;
      // Only messages whose Payload is 255 and that are addressed to this channel's Flags are
      // routed to the events. Anything else, any unknown kind, or a message of the wrong type or
      // with a null Payload falls through to the base handler.
      if (record.Payload == (ByteValue) (byte) 255 && this.Flags == address)
      {
        // Status goes to Opened, StateChanged goes to Closed, Alert goes to Faulted, and
        // Notification goes to Recovered.
        switch ((SupervisorMessageKind) (byte) record.Body)
        {
          case SupervisorMessageKind.Response:
            NetworkMessage networkMessage = message as NetworkMessage;
            if ((object) networkMessage == null || (object) networkMessage.Payload == null)
              break;
            this.OnResponseReceived(networkMessage);
            unhandled = false;
            break;
          case SupervisorMessageKind.Status:
            serverMessage = message as ServerMessage;
            if ((object) serverMessage == null)
              break;
            this.OnStatusReceived(serverMessage);
            unhandled = false;
            break;
          case SupervisorMessageKind.StateChanged:
            StateChangeMessage stateChangeMessage = message as StateChangeMessage;
            if ((object) stateChangeMessage == null)
              break;
            this.OnStateChanged(stateChangeMessage);
            unhandled = false;
            break;
          case SupervisorMessageKind.Alert:
            SessionMessage sessionMessage = message as SessionMessage;
            if ((object) sessionMessage == null || (object) sessionMessage.Payload == null)
              break;
            this.OnAlertReceived(sessionMessage);
            unhandled = false;
            break;
          case SupervisorMessageKind.Notification:
            DeviceStateChangeMessage deviceStateChangeMessage = message as DeviceStateChangeMessage;
            if ((object) deviceStateChangeMessage == null)
              break;
            this.OnNotificationReceived(deviceStateChangeMessage);
            unhandled = false;
            break;
        }
      }
      if (!unhandled)
        return;
      base.HandleMessage(address, record, message);
    }

    protected virtual void OnResponseReceived(NetworkMessage message)
    {
      if (this.responseReceived == null)
        return;
      this.responseReceived(this, message);
    }

    protected virtual void OnStatusReceived(ServerMessage message)
    {
      if (this.opened == null)
        return;
      this.opened(this, message);
    }

    protected virtual void OnStateChanged(StateChangeMessage message)
    {
      if (this.closed == null)
        return;
      this.closed(this, message);
    }

    protected virtual void OnAlertReceived(SessionMessage message)
    {
      if (this.faulted == null)
        return;
      this.faulted(this, message);
    }

    protected virtual void OnNotificationReceived(DeviceStateChangeMessage message)
    {
      if (this.recovered == null)
        return;
      this.recovered(this, message);
    }

    protected virtual void HandleStateChanged(object sender, StateChangeMessage message)
    {
      // Only a Completed state change releases SetSupervisorState. Intermediate notifications are
      // ignored.
      if (!(message.Payload == StateChangeInfo.Completed))
        return;
      this.stateChangedEvent.Set();
    }

    internal void SetAddress(uint address) => this.Serial = address;
  }
}
