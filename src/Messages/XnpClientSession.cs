/*
 * Drives a client connection over a native link library. It creates and activates the link,
 * registers the client with a supervisor, unlocks the device to a requested access level, and then
 * hands off to a subclass to open its session. Requests and events are written as a session header
 * followed by a body and sent through native calls under one lock that every instance shares.
 * Replies are parsed back into typed messages or status results. Native callbacks report incoming
 * data, which is raised through MessageReceived, and link up or down; a link-up outside a connect
 * queues a worker that re-registers and calls ReconnectSession. The class also forwards trace
 * settings and manages the static registry of protocol assemblies used to resolve message types.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Brimeto.Core.XnpProtocol;
using Brimeto.Xnp.XnpClient.Interop;

namespace Messages
{
    /// <summary>
    /// A session over one native link. Connect creates and activates the link, registers with the
    /// supervisor, applies the access level, then calls OpenSession. After a link-up event,
    /// ReconnectWorker repeats the registration with isReconnect set and then calls
    /// ReconnectSession.
    /// </summary>
    internal abstract class XnpClientSession : IConnector, IDisposable, IRequestQueue, IDeviceSettings, IPluginCatalog, apm, ape
    {
        /// <summary>
        /// Default level for request headers when custom sequencing is off and no nonzero
        /// ClassifiedValue descriptor is present; SequenceOffset is added on top, so with offset 3
        /// the header carries 5.
        /// </summary>
        private const ushort DefaultRequestLevel = 2;
        /// <summary>
        /// Default level for event headers, used the same way; with offset 3 the header carries 8.
        /// </summary>
        private const ushort DefaultEventLevel = 5;
        /// <summary>
        /// Set after the first Dispose call, so the link is closed at most once through Dispose.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Exposed as Transport; the registration, access-level, unlock and unregister requests all
        /// go through it.
        /// </summary>
        private readonly SupervisorHandler supervisor;
        /// <summary>
        /// Set by Reset and cleared at the start of Connect; while it is set, every
        /// ThrowIfCancelled throws SessionAbortedException.
        /// </summary>
        private bool aborted;
        /// <summary>
        /// True from Connect until Disconnect; a second Connect is refused while it is set, and the
        /// reconnect worker and state updates act only while it is set.
        /// </summary>
        private bool connectCalled;
        /// <summary>
        /// True only while Connect runs. OnLinkEvent ignores link-up events during that time, and
        /// Disconnect uses it to abort the running connect.
        /// </summary>
        private bool connecting;
        /// <summary>
        /// Set when CreateLink succeeds or a link-up event arrives; cleared by CloseLink and by
        /// link-down events. SendRequest and SendEventCore refuse to send while it is false.
        /// </summary>
        private bool linkConnected;
        /// <summary>
        /// Set when a registration request succeeds. SendRequest requires it for everything except
        /// the two registration commands, and it is cleared on link-down and on Disconnect.
        /// </summary>
        private bool registered;
        /// <summary>
        /// True only after the whole sequence, including OpenSession or ReconnectSession, has
        /// succeeded; it drives IsConnected and the Connected state.
        /// </summary>
        private bool connected;
        /// <summary>
        /// Changed only through the ConnectionState setter, so ConnectionStateChanged fires only
        /// when the value actually changes.
        /// </summary>
        private LinkMode2 connectionState;
        /// <summary>
        /// Client address returned by ActivateLink, cut to 16 bits; zero while no link is open.
        /// </summary>
        private ushort linkId;
        private readonly string address;
        /// <summary>
        /// When true, every request and event uses level ushort.MaxValue instead of the default or
        /// a descriptor.
        /// </summary>
        private bool useCustomSequence;
        /// <summary>
        /// These delegates are kept in fields so they stay reachable for the garbage collector
        /// while native code can still call them through the link.
        /// </summary>
        private readonly XnpNativeMethods.DataReceivedCallback dataReceivedCallback;
        private readonly XnpNativeMethods.LinkEventCallback linkEventCallback;
        /// <summary>
        /// The raw handlers set by SetCallbacks are held here for the same reachability reason.
        /// </summary>
        private XnpNativeMethods.RequestHandler requestHandler;
        private XnpNativeMethods.ResponseHandler responseHandler;
        /// <summary>
        /// Logs every sent and received message and owns the trace files exposed by the trace
        /// properties below.
        /// </summary>
        private readonly ClientTraceHandler trace;
        /// <summary>
        /// Access level applied by ApplyAccessLevel. It is set by ConnectTo or ExecuteCommand;
        /// otherwise it keeps its default zero, which ApplyAccessLevel rejects.
        /// </summary>
        protected AccessLevel target;
        /// <summary>
        /// Taken from link.Index in CreateLink and added to every header level.
        /// </summary>
        private ushort sequenceOffset;
        /// <summary>
        /// Native link handle; zero means no link is open, which CloseLink checks before releasing
        /// anything.
        /// </summary>
        private uint linkAddress;
        /// <summary>
        /// When IsAutoRetry is set, this value is passed as the timeout argument to link.Exchange
        /// and link.Transmit instead of 9000.
        /// </summary>
        private uint baud;
        private bool autoRetry;
        /// <summary>
        /// Passed by reference to link.Exchange, which writes the new link handle into it; it is
        /// reset to zero once activation succeeds.
        /// </summary>
        private uint pendingLinkAddress;
        /// <summary>
        /// Called under the lock after the first registration succeeds; a failed result makes
        /// Connect disconnect.
        /// </summary>
        protected abstract IOperationResult OpenSession();
        /// <summary>
        /// Called by the reconnect worker after re-registration; a Timeout result repeats the whole
        /// sequence while the link stays up.
        /// </summary>
        protected abstract IOperationResult ReconnectSession();
        /// <summary>
        /// The native callbacks are bound here, before any link exists, so CreateLink passes the
        /// same delegate instances every time.
        /// </summary>
        protected XnpClientSession(string address)
        {
            this.address = string.Empty;
            this.useCustomSequence = false;
            this.dataReceivedCallback = new XnpNativeMethods.DataReceivedCallback(this.OnDataReceived);
            this.linkEventCallback = new XnpNativeMethods.LinkEventCallback(this.OnLinkEvent);
            trace = new ClientTraceHandler(this);
            this.address = address;
            supervisor = new SupervisorHandler(this);
        }
        /// <summary>
        /// Closes the native link if Dispose was never called; no unregister request is sent on
        /// this path.
        /// </summary>
        ~XnpClientSession()
        {
            Dispose(false);
        }
        public virtual string Address
        {
            get
            {
                return this.address;
            }
        }
        public virtual ushort LinkId
        {
            get
            {
                return this.linkId;
            }
        }
        public virtual bool IsConnected
        {
            get
            {
                return this.connected;
            }
        }
        public virtual LinkMode2 ConnectionState
        {
            get
            {
                return this.connectionState;
            }
            private set
            {
                if (this.connectionState != value)
                {
                    this.connectionState = value;
                    this.OnConnectionStateChanged();
                }
            }
        }
        public virtual IExtendedChannel Transport
        {
            get
            {
                return this.supervisor;
            }
        }
        public virtual ushort SequenceOffset
        {
            get
            {
                return this.sequenceOffset;
            }
            private set
            {
                this.sequenceOffset = value;
            }
        }
        /// <summary>
        /// Registers with client id zero.
        /// </summary>
        public virtual IOperationResult ReceiveResponse(out RegisterClientToSupervisor2Response response)
        {
            return ReceiveResponse(0u, out response);
        }
        /// <summary>
        /// Tries the newer supervisor command first and falls back to the older request if it
        /// fails. On success the client counts as registered. The supervisor address then comes
        /// from the fallback reply's Session when the fallback ran, otherwise from the first
        /// response's Identity.Offset. A Reset makes the abort checks here throw instead of
        /// returning.
        /// </summary>
        public virtual IOperationResult ReceiveResponse(uint clientId, out RegisterClientToSupervisor2Response response)
        {
            // Stays null unless the fallback ran, which is how the address branch below tells
            // which request answered.
            RegisterClientReply reply = null;
            RegisterClientToSupervisor2Command command = new RegisterClientToSupervisor2Command((UInt32Value)clientId, (UInt32Value)0u, (AsciiStringValue)this.Address);
            IOperationResult result = Transport.Request<RegisterClientToSupervisor2Response>(command, out response);
            this.ThrowIfCancelled();
            if (!result.Succeeded)
            {
                RegisterClientRequest2 request = new RegisterClientRequest2((AsciiStringValue)this.Address);
                result = Transport.Request<RegisterClientReply>(request, out reply);
            }
            if (result.Succeeded)
            {
                this.registered = true;
                if (reply != null)
                {
                    this.supervisor.SetAddress((uint)reply.Session);
                }
                else if (response != null)
                {
                    this.supervisor.SetAddress((uint)response.Identity.Offset);
                }
            }
            this.ThrowIfCancelled();
            return result;
        }
        /// <summary>
        /// Uses a key callback that returns 0 for every level and address.
        /// </summary>
        public virtual IOperationResult ExecuteCommand(AccessLevel level)
        {
            return ExecuteCommand(level, new AccessLevelCallback((AccessLevel accessLevel, uint deviceAddress) => 0u));
        }
        /// <summary>
        /// The level stays in target, so RegisterClient also applies it on later connects and
        /// reconnects.
        /// </summary>
        public virtual IOperationResult ExecuteCommand(AccessLevel level, AccessLevelCallback callback)
        {
            this.target = level;
            return this.ApplyAccessLevel(callback);
        }
        /// <summary>
        /// Reads the device address for the target level, lets the callback compute a key from it,
        /// and assigns that key. If the read fails the key becomes 0, and the assign result
        /// replaces the read result, so only the assign outcome is returned. A zero target returns
        /// ProtocolError without sending any request.
        /// </summary>
        private IOperationResult ApplyAccessLevel(AccessLevelCallback callback)
        {
            IOperationResult result;
            if (this.target != 0)
            {
                uint deviceAddress;
                result = this.Transport.GetDeviceAddress(this.target, out deviceAddress);
                uint key = result.Succeeded ? callback(this.target, deviceAddress) : 0u;
                result = this.Transport.AssignDeviceAddress(this.target, key);
            }
            else
            {
                result = new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)0, (AsciiStringValue)"Attempting to unlock instrument with access level = Locked."));
            }
            return result;
        }
        /// <summary>
        /// The base version returns 0 for every attempt number.
        /// </summary>
        protected virtual uint ComputeRetryDelay(uint attempt)
        {
            return 0u;
        }
        /// <summary>
        /// Re-registration used by the reconnect worker. The key callback always returns 0 and no
        /// PIN/PUK callback is given, so only the stored target level is reapplied.
        /// </summary>
        private IOperationResult RestoreSession(bool isReconnect)
        {
            return this.RegisterClient(isReconnect, new AccessLevelCallback((AccessLevel accessLevel, uint deviceAddress) => 0u), null);
        }
        /// <summary>
        /// The connection is set up before registering. On reconnect, the reply must report
        /// AlreadyRegistered, SameName and SameAddress all set, otherwise the instrument is treated
        /// as restarted or different. Unlocked skips the access-level step, and PinPukEnabled
        /// additionally requires UnlockDevice with the PIN/PUK callback.
        /// </summary>
        private IOperationResult RegisterClient(bool isReconnect, AccessLevelCallback callback, PinPukCallback pinPuk)
        {
            RegisterClientToSupervisor2Response response;
            IOperationResult result;
            ClientInfo info = 0;
            // The connection named by Transport.Flags is set up before registering; a native
            // failure throws, and Connect or the reconnect worker turn that into ProtocolError.
            this.CallSetupConnection(this.Transport.Flags);
            this.ThrowIfCancelled();
            result = ReceiveResponse(out response);
            this.ThrowIfCancelled();
            // On reconnect all three bits must be set. For example, a reply with AlreadyRegistered
            // and SameName but without SameAddress fails with ProtocolError instead of resuming
            // the session.
            if (result.Succeeded && isReconnect)
            {
                if (response != null && (response.Info & (ClientInfo.AlreadyRegistered | ClientInfo.SameName | ClientInfo.SameAddress)) != (ClientInfo.AlreadyRegistered | ClientInfo.SameName | ClientInfo.SameAddress))
                {
                    return new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)0, (AsciiStringValue)"Attempting to reconnect, but instrument is restarted or different"));
                }

                if (response == null)
                {
                    return new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)0, (AsciiStringValue)"Attempting to reconnect but response field is empty "));
                }
            }

            // When the reply reports Unlocked the access-level step is skipped. Without a response
            // object, meaning the fallback registration answered, the step always runs.
            if (result.Succeeded)
            {
                if (response != null)
                {
                    info = response.Info;
                    if ((response.Info & ClientInfo.Unlocked) == 0)
                    {
                        result = this.ApplyAccessLevel(callback);
                    }
                }
                else
                {
                    result = this.ApplyAccessLevel(callback);
                }
            }

            this.ThrowIfCancelled();

            // The PIN/PUK unlock runs only when there is a response object whose Info has
            // PinPukEnabled and the access level succeeded; info stays 0 otherwise, so the test
            // fails.
            if (response != null && result.Succeeded && (info & ClientInfo.PinPukEnabled) != 0)
            {
                result = this.Transport.UnlockDevice(pinPuk);
            }

            return result;
        }
        /// <summary>
        /// Passes a null PIN/PUK callback, so a device reporting PinPukEnabled gets
        /// UnlockDevice(null).
        /// </summary>
        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        public virtual IOperationResult Connect(CommLink link)
        {
            return Connect(link, null);
        }
        public virtual IOperationResult Connect(CommLink link, PinPukCallback pinPuk)
        {
            return Connect(link, new AccessLevelCallback((AccessLevel accessLevel, uint deviceAddress) => 0u), pinPuk);
        }
        /// <summary>
        /// Only one Connect is accepted until Disconnect clears connectCalled. Link creation,
        /// registration and OpenSession run under the static lock, so they cannot interleave with
        /// sends or reconnects of any session. Any failure ends in Disconnect, which closes the
        /// link again. This includes an abort through Reset, reported as Timeout, and an exception
        /// such as a native link failure, reported as ProtocolError with its message.
        /// </summary>
        public IOperationResult Connect(CommLink link, AccessLevelCallback callback, PinPukCallback pinPuk)
        {
            IOperationResult result = default;
            if (this.connectCalled)
            {
                return new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)1, (AsciiStringValue)"Connect already called."));
            }
            // Clearing aborted keeps an earlier Reset from cancelling this connect. Setting
            // connecting makes OnLinkEvent ignore link-up events raised while the link is being
            // created.
            this.connectCalled = true;
            this.aborted = false;
            this.connecting = true;
            try
            {
                lock (syncRoot)
                {
                    this.CreateLink(link);
                    this.ThrowIfCancelled();
                    result = this.RegisterClient(false, callback, pinPuk);
                    if (result.Succeeded)
                    {
                        result = this.OpenSession();
                    }
                }

                if (result.Succeeded)
                {
                    // Set only after OpenSession succeeded, so a later UpdateConnectionState
                    // reports Connected.
                    this.connected = true;
                }
            }
            catch (SessionAbortedException)
            {
                result = new StatusResponse(RequestStatus.Timeout);
            }
            catch (Exception ex)
            {
                result = new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)1, (AsciiStringValue)ex.Message));
            }
            finally
            {
                // Cleared whatever happens, so later link-up events can start reconnects.
                this.connecting = false;
            }

            if (result.Succeeded)
            {
                this.UpdateConnectionState();
            }
            else
            {
                // connectCalled is still set here, so Disconnect unregisters if registered,
                // deletes the connection, closes the link and reports Disconnected.
                this.Disconnect();
            }

            return result;
        }
        /// <summary>
        /// This only sets the abort flag. The running connect or reconnect notices it at its next
        /// ThrowIfCancelled. A second call before the flag is cleared returns ProtocolError.
        /// </summary>
        public virtual IOperationResult Reset()
        {
            if (!this.aborted)
            {
                this.aborted = true;
                return new StatusResponse(RequestStatus.Ok);
            }

            return new StatusResponse(RequestStatus.ProtocolError);
        }
        /// <summary>
        /// Called between the steps of connect and reconnect; Connect and ReconnectWorker catch the
        /// exception and report Timeout.
        /// </summary>
        protected void ThrowIfCancelled()
        {
            if (this.aborted)
            {
                throw new SessionAbortedException();
            }
        }
        /// <summary>
        /// Only returns Ok unless a connect was called. While a Connect is still running it also
        /// raises the abort flag, so that connect fails at its next check. Unregister and
        /// connection deletion are sent only while the link is up; the link is closed and the state
        /// updated either way.
        /// </summary>
        public virtual IOperationResult Disconnect()
        {
            if (this.connectCalled)
            {
                this.connectCalled = false;
                this.connected = false;
                if (this.connecting)
                {
                    this.Reset();
                }

                if (this.linkConnected)
                {
                    if (this.registered)
                    {
                        var request = new UnregisterClientRequest2();
                        // The unregister reply is discarded, and registered is cleared whatever
                        // the result.
                        Transport.Request<UnregisterClientReply>(request, out var _);
                        this.registered = false;
                    }

                    this.CallDeleteConnection(this.Transport.Flags);
                }

                // Cleared again for the link-down case, where the unregister above was skipped.
                this.registered = false;
                this.CloseLink();
                // connectCalled is already false here, so the state becomes Disconnected.
                this.UpdateConnectionState();
            }

            return new StatusResponse(RequestStatus.Ok);
        }
        public event LinkOptionsHandler ConnectionStateChanged;
        public event ReceiveCallback MessageReceived;
        /// <summary>
        /// Writes header and body into one buffer, makes the blocking native request call, and
        /// parses the reply from a 65535-byte buffer. It returns ProtocolError before sending if
        /// the link is down. It does the same when the client is not registered, except for the two
        /// registration commands. A payload result needs the parse to consume the whole reply;
        /// error replies carry the reply header's status and Extra byte.
        /// </summary>
        public virtual IOperationResult SendRequest(CommandBase request, int sequence, uint connection, out IIndexedValue response)
        {
            response = null;
            StatusResponse result;
            if (!this.linkConnected)
            {
                string notConnected = string.Format("Can not send {0}, link is not connected.", request);
                return new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)1, (AsciiStringValue)notConnected));
            }
            bool needsRegistration = true;
            // Registration commands must go through before registered is set, and they are sent
            // with native flag 0 instead of 1.
            if (request is RegisterClientRequest2 || request is RegisterClientToSupervisor2Command)
            {
                needsRegistration = false;
            }

            if (needsRegistration)
            {
                if (!this.registered)
                {
                    string notRegistered = string.Format("Can not send {0}, client is not registered to the supervisor!", request);
                    return new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)1, (AsciiStringValue)notRegistered));
                }
            }

            ValueWrapper body = request as ValueWrapper;
            if (body == null)
            {
                // A request that is not a ValueWrapper throws instead of returning a status.
                throw new Exception("SendRequest: Invalid request object.");
            }

            // Priority for the level: custom sequencing forces 65535; otherwise a nonzero
            // Descriptor on a ClassifiedValue replaces the default 2.
            UInt16Value level = (UInt16Value)DefaultRequestLevel;
            if (this.useCustomSequence)
            {
                level = (UInt16Value)ushort.MaxValue;
            }
            else
            {
                if (request is ClassifiedValue)
                {
                    if (((ClassifiedValue)request).Descriptor != (UInt16Value)0)
                    {
                        level = ((ClassifiedValue)request).Descriptor;
                    }
                }
            }

            // Adding the offset is clamped at 65535. With offset 10, level 2 becomes 12, but level
            // 65530 exceeds 65525 and becomes 65535 instead of wrapping.
            if ((ushort)level > ushort.MaxValue - this.SequenceOffset)
            {
                level = (UInt16Value)ushort.MaxValue;
            }
            else
            {
                level = (UInt16Value)(ushort)((ushort)level + this.SequenceOffset);
            }
            // The body's level and port go into the header along with the derived level and the
            // caller's sequence.
            SessionRecord requestHeader = CreateRequestHeader(body.Level, body.Port, level, sequence);
            SessionRecord responseHeader = new SessionRecord();
            // Header first, then body; the reply is read back in the same header-then-body order.
            IPacket[] packets = new IPacket[2]
            {
                requestHeader,
                body
            };
            using (var memoryStream = new MemoryStream())
            {
                using (var binaryWriter = new BinaryWriter(memoryStream))
                {
                    foreach (IPacket packet in packets)
                    {
                        if (packet != null)
                        {
                            packet.Write(binaryWriter);
                        }
                    }

                    var data = memoryStream.ToArray();
                    // Reply buffer for the native call, which reports in received how many bytes
                    // it filled.
                    byte[] buffer = new byte[65535];
                    XnpClientResult nativeResult;
                    int received;
                    // The static lock sends native requests from all instances one at a time and
                    // keeps each outgoing trace entry next to its incoming one.
                    lock (syncRoot)
                    {
                        trace.LogDeviceMessage(connection, requestHeader, body, data.Length, data);
                        nativeResult = (XnpClientResult)XnpNativeMethods.SendRequest(this.LinkAddress, connection, data.Length, data, out received, buffer, needsRegistration ? 1 : 0);
                        trace.LogIncomingBytes(connection, received, buffer);
                    }

                    // A reply may arrive even when the native call reports failure; in that case
                    // the header status and native code together pick the parse path.
                    if (received > 0)
                    {
                        using (var memoryStream2 = new MemoryStream(buffer, 0, received))
                        {
                            using (var binaryReader2 = new BinaryReader(memoryStream2))
                            {
                                responseHeader.Read(binaryReader2, 1);
                                // A payload is parsed only when both the header status is Ok and
                                // the native call returned 0. Any other combination takes the
                                // error-parsing path.
                                if (responseHeader.Status == RequestStatus.Ok && nativeResult == 0)
                                {
                                    var message = ParseMessage(responseHeader, binaryReader2);
                                    // Null means no type in the loaded assemblies matched the
                                    // header. The error names each loaded assembly, separated by
                                    // commas.
                                    if (message == null)
                                    {
                                        string assemblyNames = string.Empty;
                                        foreach (var item in this.Assemblies)
                                        {
                                            if (assemblyNames.Length > 0)
                                            {
                                                assemblyNames += ", ";
                                            }

                                            assemblyNames += item.GetName().Name;
                                        }

                                        string notFound = string.Format("Parse error while parsing response, could not find message [{0}:{1}] in the loaded protocol assemblies <{2}>", responseHeader.Payload, responseHeader.Body, assemblyNames);
                                        result = new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)1, (AsciiStringValue)notFound));
                                    }
                                    else
                                    {
                                        // The parse must end exactly at the received length.
                                        // Leftover or overrun bytes mean the body layout did not
                                        // match, and the reply becomes ProtocolError.
                                        if (binaryReader2.BaseStream.Position == received)
                                        {
                                            // Only IIndexedValue messages can be returned through
                                            // the out parameter; the status is built from the
                                            // reply header.
                                            if (message is IIndexedValue)
                                            {
                                                response = (IIndexedValue)message;
                                                result = new StatusResponse(responseHeader);
                                            }
                                            else
                                            {
                                                string wrongType = string.Format("Parse error while parsing response, funcData is not a IResponseData, func data is a {0}, header is {1}", message.Label, StatusExtensions.ToStatusString(responseHeader));
                                                result = new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)1, (AsciiStringValue)wrongType));
                                            }
                                        }
                                        else
                                        {
                                            string wrongLength = string.Format("Parse error while parsing response, stream position ({0}) differs from response length ({1}) after parse.", binaryReader2.BaseStream.Position, received);
                                            result = new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)1, (AsciiStringValue)wrongLength));
                                        }
                                    }
                                }
                                else
                                {
                                    var error = new SnapshotMessage();
                                    // Error replies also start after the header's Trailer bytes,
                                    // skipped here without the end check that ParseMessage
                                    // applies.
                                    if ((byte)responseHeader.Trailer > 0)
                                    {
                                        binaryReader2.BaseStream.Position += (byte)responseHeader.Trailer;
                                    }

                                    // Bytes left after header and trailer hold a SnapshotMessage
                                    // describing the error; it is returned with the header's own
                                    // status, not ProtocolError.
                                    if (received > binaryReader2.BaseStream.Position)
                                    {
                                        error.Read(binaryReader2, 1);
                                        if (binaryReader2.BaseStream.Position == received)
                                        {
                                            result = new StatusResponse(responseHeader.Status, error, (byte)responseHeader.Extra);
                                        }
                                        else
                                        {
                                            string wrongErrorLength = string.Format("Parse error while parsing error response, stream position ({0}) differs from response length ({1}) after parse.", binaryReader2.BaseStream.Position, received);
                                            result = new StatusResponse(responseHeader.Status, new SnapshotMessage((ByteValue)0, (AsciiStringValue)wrongErrorLength), (byte)responseHeader.Extra);
                                        }
                                    }
                                    else if (nativeResult == 0)
                                    {
                                        string missingError = "Parse failed, error response is missing.";
                                        result = new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)0, (AsciiStringValue)missingError), (byte)responseHeader.Extra);
                                    }
                                    else
                                    {
                                        // The native code is cast to byte for the message field,
                                        // so only its low eight bits are kept there; the full code
                                        // and its text are in the string.
                                        string missingResponse = string.Format("Parse of response failed, error response is missing. Return code: {0} {1}", nativeResult, XnpNativeMethods.FormatResult(nativeResult));
                                        result = new StatusResponse(RequestStatus.XnpClientError, new SnapshotMessage((ByteValue)(byte)nativeResult, (AsciiStringValue)missingResponse), (byte)responseHeader.Extra);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Nothing was received, so the native call failed before any reply could
                        // be parsed.
                        string callFailed = string.Format("XnpClientApi.XnpSendRequest call failed. Code: {0} {1}", nativeResult, XnpNativeMethods.FormatResult(nativeResult));
                        result = new StatusResponse(RequestStatus.XnpClientError, new SnapshotMessage((ByteValue)(byte)nativeResult, (AsciiStringValue)callFailed), (byte)responseHeader.Extra);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// No reply is read for events; success returns a status built from the outgoing header.
        /// </summary>
        public virtual IOperationResult SendClientEvent(ITypedItem item, int sequence, uint connection)
        {
            return this.SendEventCore(item, sequence, connection, RouteMode.ClientEvent);
        }
        /// <summary>
        /// DeviceEvent sends a device event and ClientEvent a client event. Any other mode throws. The
        /// level is derived as in SendRequest, but the default is 5.
        /// </summary>
        private IOperationResult SendEventCore(ITypedItem item, int sequence, uint connection, RouteMode mode)
        {
            // Events check only the link, not registration.
            if (!this.linkConnected)
            {
                string notConnected = string.Format("Can not send {0}, link is not connected.", item);
                return new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)1, (AsciiStringValue)notConnected));
            }

            var body = item as ValueWrapper;
            UInt16Value level = (UInt16Value)DefaultEventLevel;
            if (this.useCustomSequence)
            {
                level = (UInt16Value)ushort.MaxValue;
            }
            else
            {
                if (item is ClassifiedValue)
                {
                    if (((ClassifiedValue)item).Descriptor != (UInt16Value)0)
                    {
                        level = ((ClassifiedValue)item).Descriptor;
                    }
                }
            }

            // Same clamp as for requests; with offset 3 the default 5 becomes 8, and any level
            // above 65532 becomes 65535.
            if ((ushort)level > ushort.MaxValue - this.SequenceOffset)
            {
                level = (UInt16Value)ushort.MaxValue;
            }
            else
            {
                level = (UInt16Value)(ushort)((ushort)level + this.SequenceOffset);
            }

            // This check comes after the level is derived, but a non-ValueWrapper item still
            // throws before anything is sent.
            if (body == null)
            {
                throw new Exception("XnpSendEvent: Invalid client event object.");
            }

            SessionRecord header;
            if (mode == RouteMode.DeviceEvent)
            {
                header = CreateDeviceEventHeader(body.Level, body.Port, sequence, (ushort)level);
            }
            else if (mode == RouteMode.ClientEvent)
            {
                header = CreateClientEventHeader(body.Level, body.Port, sequence, (ushort)level);
            }
            else
            {
                throw new Exception("XnpSendEvent: Unsupported message type.");
            }

            // The success result wraps the outgoing header; only a nonzero native code replaces
            // it.
            IOperationResult result = new StatusResponse(header);
            IPacket[] packets = new IPacket[2]
            {
                header,
                body
            };

            using (var memoryStream = new MemoryStream())
            {
                using (var binaryWriter = new BinaryWriter(memoryStream))
                {
                    foreach (IPacket packet in packets)
                    {
                        if (packet != null)
                        {
                            packet.Write(binaryWriter);
                        }
                    }

                    var data = memoryStream.ToArray();
                    XnpClientResult nativeResult;
                    // Same static lock as SendRequest, so events and requests from every session
                    // go out one at a time.
                    lock (syncRoot)
                    {
                        trace.LogDeviceEntry(connection, header, body, data.Length, data);
                        nativeResult = (XnpClientResult)XnpNativeMethods.SendEvent(this.LinkAddress, connection, data.Length, data, 1);
                    }

                    if (nativeResult != 0)
                    {
                        string callFailed = string.Format("XnpClientApi.XnpSendEvent call failed: {0} {1}", nativeResult, XnpNativeMethods.FormatResult(nativeResult));
                        result = new StatusResponse(RequestStatus.XnpClientError, new SnapshotMessage((ByteValue)(byte)nativeResult, (AsciiStringValue)callFailed));
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Converts the exception thrown on native failure into ProtocolError and returns a default
        /// StatusResponse on success.
        /// </summary>
        public virtual IOperationResult SetupConnection(uint connection)
        {
            try
            {
                CallSetupConnection(connection);
            }
            catch (Exception ex)
            {
                return new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)1, (AsciiStringValue)ex.Message));
            }

            return new StatusResponse();
        }
        /// <summary>
        /// Same conversion as SetupConnection, for deleting the connection.
        /// </summary>
        public virtual IOperationResult DeleteConnection(uint connection)
        {
            try
            {
                CallDeleteConnection(connection);
            }
            catch (Exception ex)
            {
                return new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)1, (AsciiStringValue)ex.Message));
            }

            return new StatusResponse();
        }
        public virtual uint LinkAddress
        {
            get
            {
                return this.linkAddress;
            }
            private set
            {
                this.linkAddress = value;
            }
        }
        public virtual bool UseCustomSequence
        {
            get
            {
                return this.useCustomSequence;
            }
            set
            {
                this.useCustomSequence = value;
            }
        }
        /// <summary>
        /// The handlers are kept in fields so they stay reachable while native code holds them.
        /// They are registered on the link handle current at call time, and CreateLink does not
        /// register them again.
        /// </summary>
        public virtual void SetCallbacks(XnpNativeMethods.RequestHandler onRequest, XnpNativeMethods.ResponseHandler onResponse)
        {
            this.requestHandler = onRequest;
            this.responseHandler = onResponse;
            XnpNativeMethods.SetRawCallbacksWithDelegates(this.LinkAddress, this.requestHandler, this.responseHandler);
        }
        /// <summary>
        /// This property and the three after it only forward to the trace handler: IsEnabled to
        /// AppendTraffic, Name to TrafficTraceFile, IsLocked to AppendTrace and Serial to
        /// TraceFile.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return this.trace.AppendTraffic;
            }
            set
            {
                this.trace.AppendTraffic = value;
            }
        }
        public virtual string Name
        {
            get
            {
                return this.trace.TrafficTraceFile;
            }
            set
            {
                this.trace.TrafficTraceFile = value;
            }
        }
        public bool IsLocked
        {
            get
            {
                return this.trace.AppendTrace;
            }
            set
            {
                this.trace.AppendTrace = value;
            }
        }
        public string Serial
        {
            get
            {
                return this.trace.TraceFile;
            }
            set
            {
                this.trace.TraceFile = value;
            }
        }
        /// <summary>
        /// Same path as SendClientEvent, but the header is built in DeviceEvent mode.
        /// </summary>
        public virtual IOperationResult SendEvent(ITypedItem item, int sequence, uint connection)
        {
            return this.SendEventCore(item, sequence, connection, RouteMode.DeviceEvent);
        }
        /// <summary>
        /// CreateLink and WaitForState pass this as the native timeout argument when IsAutoRetry is
        /// true.
        /// </summary>
        public virtual uint Baud
        {
            get
            {
                return this.baud;
            }
            set
            {
                this.baud = value;
            }
        }
        /// <summary>
        /// Chooses between the fixed 9000 timeout argument and Baud in CreateLink and WaitForState.
        /// </summary>
        public virtual bool IsAutoRetry
        {
            get
            {
                return this.autoRetry;
            }
            set
            {
                this.autoRetry = value;
            }
        }
        /// <summary>
        /// This registration and the two after it only store callbacks in the trace handler.
        /// </summary>
        public void RegisterHandler(RawDataHandler handler)
        {
            trace.SetRawDataCallback(handler);
        }
        public void RegisterFaultCallback(XnpNativeMethods.ConnectionFilterCallback callback)
        {
            trace.SetFilterCallback(callback);
        }
        public void RegisterStatusCallback(XnpNativeMethods.TraceCallback callback)
        {
            trace.SetEventCallback(callback);
        }
        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Closes the link only on the first call. The disposing and finalizer paths do the same
        /// work, and neither sends an unregister request.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                this.CloseLink();
            }
            this.disposed = true;
        }
        /// <summary>
        /// Maps the flags to three states. connected gives Connected; no outstanding Connect gives
        /// Disconnected; an outstanding Connect without a working session gives Down, as after a
        /// link-down event.
        /// </summary>
        private void UpdateConnectionState()
        {
            if (this.IsConnected)
            {
                this.ConnectionState = LinkMode2.Connected;
            }
            else if (!this.connectCalled)
            {
                this.ConnectionState = LinkMode2.Disconnected;
            }
            else
            {
                this.ConnectionState = LinkMode2.Down;
            }
        }
        /// <summary>
        /// Native callback for incoming messages. Header and body failures become records with
        /// ProtocolError status that are still raised, so subscribers see the failures as records.
        /// </summary>
        private void OnDataReceived(uint connection, int length, byte[] data)
        {
            // The reader spans the whole array; length is only compared against stream positions,
            // not used to bound the stream.
            var binaryReader = new BinaryReader(new MemoryStream(data));
            var header = new SessionRecord();
            try
            {
                header.Read(binaryReader, 1);
            }
            catch (Exception ex)
            {
                header.Status = RequestStatus.ProtocolError;
                RaiseMessageReceived(connection, header, new ResponseRecord(header, new SnapshotMessage((ByteValue)0, (AsciiStringValue)ex.Message)), length, data);
                return;
            }

            // Ok headers go through ParseMessage; a parse exception replaces the message with an
            // error record carrying the exception text.
            if (header.Status == RequestStatus.Ok)
            {
                try
                {
                    RaiseMessageReceived(connection, header, ParseMessage(header, binaryReader), length, data);
                }
                catch (Exception ex)
                {
                    header.Status = RequestStatus.ProtocolError;
                    RaiseMessageReceived(connection, header, new ResponseRecord(header, new SnapshotMessage((ByteValue)0, (AsciiStringValue)ex.Message)), length, data);
                }

                return;
            }

            // For non-Ok headers the error body follows the Trailer bytes, as in SendRequest.
            SnapshotMessage error = new SnapshotMessage();
            if ((byte)header.Trailer > 0)
            {
                binaryReader.BaseStream.Position += (byte)header.Trailer;
            }

            ResponseRecord record;
            if (length > binaryReader.BaseStream.Position)
            {
                try
                {
                    try
                    {
                        error.Read(binaryReader, 1);
                    }
                    catch (Exception ex)
                    {
                        header.Status = RequestStatus.ProtocolError;
                        RaiseMessageReceived(connection, header, new ResponseRecord(header, new SnapshotMessage((ByteValue)0, (AsciiStringValue)ex.Message)), length, data);
                    }

                    // The error parse must end exactly at length; otherwise the record carries a
                    // length-mismatch message instead of the parsed error.
                    if (binaryReader.BaseStream.Position == length)
                    {
                        record = new ResponseRecord(header, error);
                    }
                    else
                    {
                        string wrongLength = string.Format("Parse error while parsing error event, stream position ({0}) differs from event length ({1}) after parse.", binaryReader.BaseStream.Position, length);
                        record = new ResponseRecord(header, new SnapshotMessage((ByteValue)0, (AsciiStringValue)wrongLength));
                    }
                }
                catch (Exception ex)
                {
                    record = new ResponseRecord(header, new SnapshotMessage((ByteValue)0, (AsciiStringValue)ex.Message));
                }
            }
            else
            {
                string missingError = "Parse failed, error response is missing.";
                record = new ResponseRecord(header, new SnapshotMessage((ByteValue)0, (AsciiStringValue)missingError));
            }

            RaiseMessageReceived(connection, header, record, length, data);
        }
        /// <summary>
        /// With no subscriber nothing is traced either, because logging happens only inside the
        /// check.
        /// </summary>
        private void RaiseMessageReceived(uint connection, SessionRecord header, ValueWrapper message, int length, byte[] data)
        {
            if (MessageReceived != null)
            {
                trace.LogDeviceRecord(connection, header, message, length, data);
                MessageReceived(connection, header, message);
            }
        }
        /// <summary>
        /// State 0 means link down and any other value means link up. Down clears the link,
        /// registration and connection flags and reports Down if a Connect is outstanding. Up
        /// outside Connect marks the link as connected and queues ReconnectWorker on the thread
        /// pool, so this callback returns without waiting for the lock or the registration
        /// requests.
        /// </summary>
        private void OnLinkEvent(uint state)
        {
            if (state == 0)
            {
                this.linkConnected = false;
                this.registered = false;
                this.connected = false;
                if (this.connectCalled)
                {
                    this.UpdateConnectionState();
                }

                return;
            }

            if (!this.connecting)
            {
                this.linkConnected = true;
                ThreadPool.QueueUserWorkItem(ReconnectCallback);
            }
        }

        /// <summary>
        /// Static, so one lock is shared by every session in the process; the locked parts of
        /// Connect, SendRequest, SendEventCore and ReconnectWorker never overlap, even across
        /// sessions.
        /// </summary>
        private static readonly object syncRoot = new object();
        /// <summary>
        /// Re-registers and reopens the session, retrying while the result is Timeout, the link
        /// stays up and a Connect is outstanding. Success marks the session connected. If the link
        /// dropped, only the state is updated and the next link-up starts another attempt. Any
        /// other failure with the link up calls Disconnect, which ends the session until a new
        /// Connect.
        /// </summary>
        private void ReconnectWorker()
        {
            IOperationResult result;
            try
            {
                lock (syncRoot)
                {
                    // A session that is already connected or was disconnected needs no reconnect;
                    // returning here also skips the state handling below.
                    if (this.connected || !this.connectCalled)
                    {
                        return;
                    }

                    do
                    {
                        result = this.RestoreSession(true);
                        this.ThrowIfCancelled();
                        if (result.Succeeded)
                        {
                            result = this.ReconnectSession();
                        }

                        this.ThrowIfCancelled();
                        // A Timeout from registration or ReconnectSession with the link still up
                        // runs another round; a ProtocolError, a success or a link-down ends the
                        // loop.
                        if (result.Status != RequestStatus.Timeout || !this.linkConnected)
                        {
                            break;
                        }
                    }
                    while (this.connectCalled);
                }
            }
            catch (SessionAbortedException)
            {
                // An abort through Reset arrives here as Timeout; with the link still up this
                // leads to Disconnect below.
                result = new StatusResponse(RequestStatus.Timeout);
            }
            catch (Exception ex)
            {
                result = new StatusResponse(RequestStatus.ProtocolError, new SnapshotMessage((ByteValue)1, (AsciiStringValue)ex.Message));
            }

            if (this.connectCalled)
            {
                if (result.Succeeded || !this.linkConnected)
                {
                    if (result.Succeeded)
                    {
                        this.connected = true;
                    }

                    this.UpdateConnectionState();
                    return;
                }

                this.Disconnect();
            }
        }
        /// <summary>
        /// Handlers run on whichever thread changed the state, including the native link-event
        /// callback and the thread-pool reconnect worker.
        /// </summary>
        protected virtual void OnConnectionStateChanged()
        {
            if (ConnectionStateChanged != null)
            {
                this.ConnectionStateChanged(this, new LinkOptions(this.connectionState));
            }
        }
        /// <summary>
        /// Creates the message object from the header, skips Trailer bytes, and reads the body only
        /// if bytes remain, so a header-only message is returned unread. For example, with position
        /// 8, Trailer 4 and length 20, reading starts at 12. The skip is applied only when it lands
        /// before the end of the stream.
        /// </summary>
        private static ValueWrapper ParseMessage(SessionRecord header, BinaryReader reader)
        {
            ValueWrapper message;
            lock (reader)
            {
                message = StatusExtensions.CreateMessage(header);
                if ((byte)header.Trailer > 0)
                {
                    long end = reader.BaseStream.Position + (byte)header.Trailer;
                    if (end < reader.BaseStream.Length)
                    {
                        reader.BaseStream.Position = end;
                    }
                }

                if (reader.BaseStream.Position != reader.BaseStream.Length)
                {
                    message.Read(reader, 1);
                }
            }

            return message;
        }
        /// <summary>
        /// This builder and the two after it differ only in RouteMode; each starts with status Ok
        /// and a zero final byte field.
        /// </summary>
        private static SessionRecord CreateRequestHeader(byte level, byte port, UInt16Value sequenceLevel, int sequence)
        {
            return new SessionRecord((ByteValue)level, RouteMode.Request, (ByteValue)port, sequenceLevel, (ByteValue)sequence, RequestStatus.Ok, (ByteValue)0);
        }
        private static SessionRecord CreateClientEventHeader(byte level, byte port, int sequence, ushort sequenceLevel)
        {
            return new SessionRecord((ByteValue)level, RouteMode.ClientEvent, (ByteValue)port, (UInt16Value)sequenceLevel, (ByteValue)sequence, RequestStatus.Ok, (ByteValue)0);
        }
        private static SessionRecord CreateDeviceEventHeader(byte level, byte port, int sequence, ushort sequenceLevel)
        {
            return new SessionRecord((ByteValue)level, RouteMode.DeviceEvent, (ByteValue)port, (UInt16Value)sequenceLevel, (ByteValue)sequence, RequestStatus.Ok, (ByteValue)0);
        }
        /// <summary>
        /// Opens the native link in two steps, Exchange and then ActivateLink, after closing any
        /// link already open. SequenceOffset, linkId and linkConnected are set only after both
        /// succeed and the client address is nonzero. Failures throw with the native result text,
        /// which Connect turns into ProtocolError.
        /// </summary>
        public virtual void CreateLink(CommLink link)
        {
            this.pendingLinkAddress = this.LinkAddress;
            // The current linkId seeds the client address passed by reference to ActivateLink,
            // which writes the new address into it.
            uint clientAddress = linkId;
            if (linkConnected)
            {
                this.CloseLink();
            }

            // 9000 is the default timeout argument; with IsAutoRetry, Baud is passed instead.
            uint timeout = 9000;
            if (this.IsAutoRetry)
            {
                timeout = this.Baud;
            }
            int code = link.Exchange(this.dataReceivedCallback, this.linkEventCallback, ref this.pendingLinkAddress, timeout);
            if (code != 0)
            {
                throw new Exception(string.Format("XnpClientApi.XnpCreateLink call failed: {0}", XnpNativeMethods.GetResultText(code)));
            }

            // The handle is stored before activation so tracing can attach to it and CloseLink can
            // release it if activation returns address 0.
            this.LinkAddress = this.pendingLinkAddress;
            trace.EnableTrafficTrace();
            trace.EnableTrace(this.LinkAddress);
            code = XnpNativeMethods.ActivateLink(this.pendingLinkAddress, link.TimeoutMs, ref clientAddress);
            if (code != 0)
            {
                throw new Exception(string.Format("XnpClientApi.XnpActivateLink call failed: {0}", XnpNativeMethods.GetResultText(code)));
            }

            // The link is closed before throwing, which also turns the trace off and clears the
            // address.
            if (clientAddress == 0)
            {
                this.CloseLink();
                throw new Exception(string.Format("XnpClientApi.XnpActivateLink call returned client address: {0}", clientAddress));
            }

            this.LinkAddress = this.pendingLinkAddress;
            // linkId keeps only the low 16 bits of the client address; for example, 65541 becomes
            // 5.
            this.SequenceOffset = link.Index;
            this.linkId = (ushort)clientAddress;
            this.pendingLinkAddress = 0u;
            this.linkConnected = true;
        }
        /// <summary>
        /// Asks the link to transmit, then polls every 200 ms until ConnectionState is Connected or
        /// link.TimeoutMs has elapsed. Only Connect and the reconnect worker set Connected, so this
        /// waits for a link-up event to drive a reconnect. It returns the native code if the
        /// transmit fails and NotConnected on timeout.
        /// </summary>
        public virtual XnpClientResult WaitForState(CommLink link)
        {
            uint timeout = 9000u;
            if (this.IsAutoRetry)
            {
                timeout = this.Baud;
            }

            XnpClientResult result = (XnpClientResult)link.Transmit(this.LinkAddress, link.TimeoutMs, timeout);
            if (result != 0)
            {
                return result;
            }

            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Reset();
            stopwatch.Start();
            while (ConnectionState != LinkMode2.Connected && stopwatch.ElapsedMilliseconds < link.TimeoutMs)
            {
                Thread.Sleep(200);
            }

            if (ConnectionState != LinkMode2.Connected)
            {
                return XnpClientResult.NotConnected;
            }

            return XnpClientResult.Ok;
        }
        /// <summary>
        /// Repeated calls only clear linkConnected, because the handle is set to zero on the first
        /// call.
        /// </summary>
        public virtual void CloseLink()
        {
            if (this.LinkAddress != 0u)
            {
                trace.DisableTrace();
                trace.DisableTrafficTrace();
                XnpNativeMethods.DisconnectLink(this.LinkAddress);
                this.LinkAddress = 0u;
                this.linkId = 0;
            }
            this.linkConnected = false;
        }
        /// <summary>
        /// No data callback is passed here; incoming data arrives through the callback given to
        /// link.Exchange.
        /// </summary>
        public virtual void CallSetupConnection(uint connection)
        {
            int code = XnpNativeMethods.SetupConnectionWithCallback(this.LinkAddress, connection, null);
            if (code != 0)
            {
                throw new Exception(string.Format("XnpClientApi.CallXnpSetupConnection call failed: {0}", XnpNativeMethods.GetResultText(code)));
            }
        }
        /// <summary>
        /// The target level must be set before Connect, because RegisterClient applies it during
        /// the connect.
        /// </summary>
        public virtual IOperationResult ConnectTo(CommLink link, AccessLevel level, AccessLevelCallback callback, PinPukCallback pinPuk)
        {
            this.target = level;
            return Connect(link, callback, pinPuk);
        }
        /// <summary>
        /// Throws with the native result text on failure; DeleteConnection is the wrapper that
        /// turns that into a status.
        /// </summary>
        private void CallDeleteConnection(uint connection)
        {
            int code = XnpNativeMethods.DeleteConnection(this.LinkAddress, connection);
            if (code != 0)
            {
                throw new Exception(string.Format("XnpClientApi.XnpDeleteConnection call failed: {0}", XnpNativeMethods.GetResultText(code)));
            }
        }
        /// <summary>
        /// Reads the protocol info text and version from the native side for the current link
        /// handle.
        /// </summary>
        public virtual ReportMessage GetDeviceInfo()
        {
            ushort version;
            XnpNativeMethods.GetServerProtocolInfoText(this.LinkAddress, out string text, out version);
            return new ReportMessage((AsciiStringValue)text, (UInt16Value)version);
        }
        /// <summary>
        /// The assembly registry is static, so this list and the ones below are shared by all
        /// sessions.
        /// </summary>
        public virtual List<string> SearchPaths
        {
            get
            {
                return TypeRegistry.SearchDirectories;
            }
        }
        public virtual List<string> Extensions
        {
            get
            {
                return TypeRegistry.IgnoredNames;
            }
        }
        /// <summary>
        /// ToList returns a new list each call; SendRequest uses it to name the assemblies in a
        /// parse error.
        /// </summary>
        public virtual List<Assembly> Assemblies
        {
            get
            {
                return TypeRegistry.LoadedAssemblies.ToList();
            }
        }
        /// <summary>
        /// Reinitializes the static registry, which affects message parsing in every session.
        /// </summary>
        public virtual void ClearAssemblyCache()
        {
            TypeRegistry.Initialize();
        }
        /// <summary>
        /// Each path becomes a DirectoryInfo. The returned list holds only the matches found by
        /// this call, with no MessageId filter.
        /// </summary>
        public virtual List<Assembly> LoadAssemblies(List<string> paths, string pattern)
        {
            List<Assembly> assemblies = new List<Assembly>();
            TypeRegistry.LoadMatchingAssemblies(paths.Select((string path) => new DirectoryInfo(path)).ToArray(), ref assemblies, pattern, null);
            return assemblies;
        }
        public void RegisterAssembly(Assembly assembly)
        {
            TypeRegistry.RegisterAssembly(assembly);
        }
        /// <summary>
        /// Requires an exact name and version match rather than any higher version.
        /// </summary>
        public virtual bool Authenticate(string name, int version)
        {
            return ValidateProtocolAssemblies(name, version, false);
        }
        /// <summary>
        /// This resets the registry, then loads Brimeto*.dll assemblies matching the name and
        /// version. With matchAny, any version at least as high as the one requested is accepted,
        /// from assemblies carrying exactly one such attribute. The assemblies named by each
        /// match's TypeDescriptor attributes are loaded too. It returns false when nothing matched.
        /// </summary>
        public static bool ValidateProtocolAssemblies(string name, int version, bool matchAny = false)
        {
            // Starts from an empty ignore list and a reinitialized registry before any loading.
            TypeRegistry.IgnoredNames.Clear();
            TypeRegistry.Initialize();
            MessageId requested = new MessageId(name, version);
            DirectoryInfo[] directories = TypeRegistry.GetSearchDirectories();
            List<Assembly> protocolAssemblies = new List<Assembly>(), dependencies = new List<Assembly>();
            if (matchAny)
            {
                List<Assembly> candidates = new List<Assembly>();
                TypeRegistry.LoadMatchingAssemblies(directories, ref candidates, "Brimeto*.dll", null);
                foreach (Assembly item in candidates)
                {
                    MessageId[] attributes = (MessageId[])item.GetCustomAttributes(typeof(MessageId), inherit: false);
                    // For example, a request for version 3 accepts an assembly whose single
                    // attribute has the same name and version 5, and rejects version 2 or an
                    // assembly carrying two attributes.
                    if (attributes.Length == 1 && attributes[0].Name == name && attributes[0].Version >= version)
                    {
                        protocolAssemblies.Add(item);
                    }
                }
            }
            else
            {
                // The exact-match path passes the requested id as the loader's filter.
                TypeRegistry.LoadMatchingAssemblies(directories, ref protocolAssemblies, "Brimeto*.dll", new List<MessageId>
                {
                    requested
                });
            }

            // For each match, the assemblies named by its TypeDescriptor specs are loaded into one
            // shared dependency list. The match is tracked right away, and all dependencies are
            // tracked after the loop.
            foreach (Assembly item2 in protocolAssemblies)
            {
                TypeDescriptorAttribute[] descriptors = (TypeDescriptorAttribute[])item2.GetCustomAttributes(typeof(TypeDescriptorAttribute), inherit: false);
                for (int j = 0; j < descriptors.Length; j++)
                {
                    TypeDescriptorAttribute descriptor = descriptors[j];
                    TypeRegistry.LoadMatchingAssemblies(directories, ref dependencies, "Brimeto*.dll", new List<MessageId>
                    {
                        descriptor.Spec
                    });
                }

                TypeRegistry.TrackAssembly(item2);
            }

            foreach (Assembly item3 in dependencies)
            {
                TypeRegistry.TrackAssembly(item3);
            }

            // Dependencies do not affect the result; one matched protocol assembly is enough for
            // true.
            return protocolAssemblies.Any();
        }
        /// <summary>
        /// Thread-pool entry point queued by OnLinkEvent.
        /// </summary>
        private void ReconnectCallback(object state)
        {
            ReconnectWorker();
        }
        /// <summary>
        /// Thrown only by ThrowIfCancelled; Connect and ReconnectWorker catch it and report
        /// Timeout.
        /// </summary>
        protected class SessionAbortedException : Exception
        {
            public SessionAbortedException() : base()
            { }
        }
    }
}
