/*
 * Wraps a native XNP client link for one named client. It creates and activates the link,
 * registers the client with a supervisor device, unlocks the access level and PIN/PUK, and then
 * exchanges serialized requests and events with devices on that link. Connect runs link setup,
 * registration, unlock and the subclass OnConnect hook in that order under a lock shared by all
 * instances. Later, the native connect callback drives automatic reconnects on the thread pool
 * through RunReconnect and the subclass OnReconnect hook. Several boolean flags (connect called,
 * connecting, link active, registered, connected, cancel) are shared between the caller's thread,
 * native callbacks and the reconnect worker, and together they decide the published
 * ConnectionState. Outgoing messages are a FiHeader followed by the function payload, incoming
 * replies and events are parsed back through the header's function lookup, and the protocol
 * assemblies defining those functions are found and loaded through a static helper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.Variables;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common.Architecture;
using Brimeto.Xnp.Common.Extensions;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;
using Brimeto.Xnp.XnpClient.Interop;

using XnpResult = Brimeto.Xnp.XnpClient.Interop.XnpClientResult;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Abstract base that implements several client-facing interfaces on one object. Subclasses
    /// supply OnConnect and OnReconnect, which run only after supervisor registration and unlocking
    /// have succeeded.
    /// </summary>
    internal abstract class XnpClientHandlerBase 
        : IXnpClientBase
        , IDisposable
        , IXnpClientInternal
        , IXnpClientDebug
        , IXnpClientProtocolHandler
        , IXnpClientTest
        , IXnpTraffic
    {
        #region Construction / Destruction

        /// <summary>
        /// constructors
        /// </summary>
        protected XnpClientHandlerBase(string clientName)
        {
            //set internal default properties
            m_bUseInfiniteTimeoutOnRequest = false;

            //save properties
            m_clientName = clientName;

            //create xnp client event callback delegate
            m_xnpEventCallback = new Xnp.XnpClient.Interop.XnpClientApi.XnpEventCallback( XnpClientEventReceived );
            // Both native callbacks are created once and kept in readonly fields. The same
            // delegate instances handed to CreateLink in ConnectLink therefore stay referenced for
            // as long as this object lives.
            m_xnpConnectCallback = new Xnp.XnpClient.Interop.XnpClientApi.XnpConnectCallback( XnpConnectEvent );
			
            //create client trace member
            m_clientTrace = new XnpClientTraceHandler( this );
            
            // The supervisor handler is given this client. The registration, unlock and PIN/PUK
            // steps below all go through it.
            m_supervisorHandler = new SupervisorHandler(this);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~XnpClientHandlerBase()
        {
            // The finalizer path passes false, but Dispose(bool) still closes the native link when
            // the object is collected without Dispose being called.
            Dispose(false);
        }

        #endregion

        #region Abstract methods

        /// <summary>
        /// Called by Connect after link setup, registration and unlock have succeeded, while the
        /// shared request lock is held. A non-OK result makes Connect disconnect.
        /// </summary>
        protected abstract IRequestInfo OnConnect();

        /// <summary>
        /// Called by RunReconnect after a successful re-registration, also under the shared lock. A
        /// Timeout status makes RunReconnect try again while the link stays active and the client
        /// still wants a connection.
        /// </summary>
        protected abstract IRequestInfo OnReconnect();

        #endregion

        #region Methods & Properties IXnpClientBase

        public virtual string Name
        {
            get { return m_clientName; }
        }

        public virtual ushort Address
        {
            get { return m_usClientAddress; }
        }

        public virtual bool IsConnected
        {
            get { return m_bIsConnected; }
        }

        public virtual XnpConnectionState ConnectionState
        {
            get { return m_xnpConnectionState; }
            // Raises ConnectionEvent only on an actual change, so repeated calls to
            // OnConnectionSuccessfulEstablished with the same outcome notify subscribers once.
            private set
            {
                if (m_xnpConnectionState != value)
                {
                    m_xnpConnectionState = value;
                    OnConnectionStateChanged();
                }
            }
        }
        
        public virtual IXnpSupervisorDeviceHandler SupervisorHandler
        {
            get { return m_supervisorHandler; }
        }

        /// <summary>
        /// Added to every request and event timeout in SendRequest and SendEventImpl. It is set
        /// from the link info when ConnectLink succeeds.
        /// </summary>
        public virtual ushort TimeoutOffset
        {
            get { return m_iTimeoutOffset; }
            private set { m_iTimeoutOffset = value; }
        }

        public virtual IRequestInfo RegisterClientToSupervisor(out RegisterClientToSupervisor2_Response resRegister2)
        {
            // Registers with no flags set.
            return RegisterClientToSupervisor(0, out resRegister2);
        }

        /// <summary>
        /// Tries the version 2 registration first and falls back to the original request only when
        /// that fails. On success the supervisor serial is taken from whichever response exists,
        /// and the version 1 response is checked first, so it wins when the fallback ran.
        /// </summary>
        public virtual IRequestInfo RegisterClientToSupervisor(uint flags, out RegisterClientToSupervisor2_Response resRegister2)
        {
            RegisterClientToSupervisor_Response resRegister = null;

            // Checked before and after the exchange, so a CancelConnect issued during Connect
            // surfaces as ConnectionCanceledException instead of a result.
            ThrowIfCanceled();

            RegisterClientToSupervisor2_Request req2 = new RegisterClientToSupervisor2_Request((TU32)flags, (TU32)0u, Name);
            // The version 2 request carries the caller's flags, a zero second field and the client
            // name.
            IRequestInfo reqInfo = SupervisorHandler.SendRequest(req2, out resRegister2);

            if (!reqInfo.IsOk)
            {
                //fallback register 1
                RegisterClientToSupervisor_Request req = new RegisterClientToSupervisor_Request(Name);
                reqInfo = SupervisorHandler.SendRequest(req, out resRegister);
            }

            if (reqInfo.IsOk)
            {
                // SendRequest refuses every request except the two registration requests until
                // this flag is set.
                m_bIsLinkClientRegistered = true;

                if (resRegister != null)
                {
                    m_supervisorHandler.SetSerialNumber((uint)resRegister.SupervisorSerial);
                }
                else if (resRegister2 != null)
                {
                    m_supervisorHandler.SetSerialNumber((uint)resRegister2.SupervisorInstance.Serial);
                }
            }

            ThrowIfCanceled();

            return reqInfo;
        }
        
        public virtual IRequestInfo UnlockInstrument(InstrumentAccessLevel accessLevel)
        {
            // The default callback answers every lock code with 0.
            return UnlockInstrument(accessLevel, (level, seed) => 0);
        }

        public virtual IRequestInfo UnlockInstrument(InstrumentAccessLevel accessLevel, AccessLevelCallback accessLevelCallback)
        {
            // Stored in the shared AccessLevel field, which later reconnects reuse when they
            // unlock again.
            AccessLevel = accessLevel;
            
            return UnlocklockInstrumentImpl(accessLevelCallback);
        }

        private IRequestInfo UnlocklockInstrumentImpl(
            AccessLevelCallback accessLevelCallback
            )
        {
            // Locked is the initial value of AccessLevel, so unlocking before a level has been
            // chosen ends here with ProtocolError.
            if (AccessLevel != InstrumentAccessLevel.Locked)
            {
                var reqInfo = SupervisorHandler.GetUnlockAccessCode(AccessLevel, out uint lockCode);

                // If fetching the lock code fails, the callback is skipped and 0 is used as the
                // unlock code. The unlock request is sent either way, and its result is what the
                // caller sees.
                uint unlockCode = (reqInfo.IsOk) ? accessLevelCallback(AccessLevel, lockCode) : 0;

                reqInfo = SupervisorHandler.UnlockAccessLevel(AccessLevel, unlockCode);
                return reqInfo;
            }
            else
            {
                return new RequestInfo(
                    RequestStatus.ProtocolError,
                    new GenericError(0, "Attempting to unlock instrument with access level = Locked.")
                    );
            }
        }

        protected virtual uint LockCodeToUnlockCode(uint lockCode)
        {
            return 0;
        }

        private IRequestInfo ReconnectClientToSupervisor(bool reconnect)
        { 
            // Reconnect variant: answers every lock code with 0 and passes no PIN/PUK callback.
            return ReconnectClientToSupervisor(
                reconnect, 
                (level, seed) => 0, 
                null);
        }

        /// <summary>
        /// Sets up the native connection to the supervisor address, registers, then unlocks and
        /// handles PIN/PUK as the registration result demands. Each step runs only if the previous
        /// one succeeded.
        /// </summary>
        private IRequestInfo ReconnectClientToSupervisor(
            bool reconnect,
            AccessLevelCallback accessLevelCallback,
            PinPukCallback pinPukCallback) 
        {
            // Stays None when only the version 1 registration answered, which also disables the
            // PIN/PUK step below.
            ClientRegisterErrorFlags resultReconnect = ClientRegisterErrorFlags.None;

            //set up the supervisor connection
            SetupXnpConnection(this.SupervisorHandler.Address);

            ThrowIfCanceled();
            
            // Registration is attempted only after the native connection to the supervisor address
            // exists, since SetupXnpConnection throws otherwise.
            IRequestInfo reqInfo = RegisterClientToSupervisor(out RegisterClientToSupervisor2_Response regResp);
            
            ThrowIfCanceled();

            //check if reconnect flags match, otherwise the instrument is restarted or different
            const ClientRegisterErrorFlags typicalReconnectError =
                ClientRegisterErrorFlags.AlreadyRegistered | 
                ClientRegisterErrorFlags.SameName | 
                ClientRegisterErrorFlags.SameAddess;

            // On reconnect all three flags must be present. For example, a result of
            // AlreadyRegistered | SameName masks to a value lacking SameAddess, so the attempt is
            // rejected as coming from a restarted or different instrument.
            if (reqInfo.IsOk & reconnect && regResp != null && ((regResp.Result & typicalReconnectError) != typicalReconnectError))
            {
                return new RequestInfo(
                    RequestStatus.ProtocolError,
                    new GenericError(0, "Attempting to reconnect, but instrument is restarted or different")
                    );
            }

            if (regResp != null && reqInfo.IsOk)
            {
                resultReconnect = regResp.Result;
                // Unlocking is skipped when the supervisor reports the client as still unlocked.
                if ((regResp.Result & ClientRegisterErrorFlags.Unlocked) == 0)
                {
                    reqInfo = UnlocklockInstrumentImpl(accessLevelCallback);
                }
            }
            else if (reqInfo.IsOk)
            {
                // Without a version 2 response there is no Unlocked flag to check, so unlocking
                // always runs.
                reqInfo = UnlocklockInstrumentImpl(accessLevelCallback);
            }

            ThrowIfCanceled();

            // PIN/PUK unlocking runs only when the version 2 result announced it and every earlier
            // step succeeded.
            if (regResp != null && reqInfo.IsOk && (resultReconnect & ClientRegisterErrorFlags.PinPukEnabled) != 0)
            {
                reqInfo = SupervisorHandler.UnlockPinPuk(pinPukCallback);
            }

            return reqInfo;
        }

        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        public virtual IRequestInfo Connect(XnpLinkInfo linkInfo)
        {
            // The cast selects the PinPukCallback overload for the null argument.
            return Connect(linkInfo, (PinPukCallback)null);
        }

        public virtual IRequestInfo Connect(XnpLinkInfo linkInfo, PinPukCallback pinPukCallback)
        {
            return Connect(linkInfo, (level, seed) => 0, pinPukCallback);
        }

        /// <summary>
        /// Runs link creation, supervisor registration and unlock, and OnConnect in order. Any
        /// failure or cancel ends with Disconnect; success publishes Connected.
        /// </summary>
        public IRequestInfo Connect(
            XnpLinkInfo linkInfo, 
            AccessLevelCallback accessLevelCallback, 
            PinPukCallback pinPukCallback
            )

        {
            IRequestInfo reqInfo;

            //check if already connected then do nothing
            if (m_bReconnect == true)
            {
                // m_bReconnect marks that Connect was called and stays set until Disconnect. A
                // second Connect is therefore rejected even while the link is down and
                // reconnecting.
                return new RequestInfo(RequestStatus.ProtocolError, new GenericError(1, "Connect already called."));
            }
            m_bReconnect = true;
            // Clears any cancel left from an earlier attempt. m_bConnecting then tells
            // XnpConnectEvent not to start a reconnect while this method brings the link up
            // itself.
            m_bCancelConnect = false;
            m_bConnecting = true;
            try
            {
                // The lock object is static, so connects, reconnects, requests and events of all
                // client instances are serialized against each other.
                lock (m_lockClientRequest)
                {
                    ConnectLink(linkInfo);
                    // ConnectLink throws on any native failure; the catch blocks below turn that
                    // into a result.
                    ThrowIfCanceled();

                    // Passing false means a first connect accepts any registration result without
                    // the reconnect flag check.
                    reqInfo = ReconnectClientToSupervisor(false, accessLevelCallback, pinPukCallback);

                    if (reqInfo.IsOk)
                    {
                        reqInfo = OnConnect();
                    }
                }

                if (reqInfo.IsOk)
                {
                    // IsConnected becomes true only after every step succeeded, including the
                    // subclass hook.
                    m_bIsConnected = true;
                }
            }
            catch (ConnectionCanceledException)
            {
                // A cancel raised by ThrowIfCanceled maps to Canceled. Any other exception becomes
                // ExternalCommunicationError carrying the exception message.
                reqInfo = new RequestInfo(RequestStatus.Canceled);
            }
            catch (Exception ex)
            {
                reqInfo = new RequestInfo(RequestStatus.ExternalCommunicationError, new GenericError(1, ex.Message));
            }
            finally
            {
                // Cleared before Disconnect below, so Disconnect does not call CancelConnect for
                // this finished attempt.
                m_bConnecting = false;
            }

            if (!reqInfo.IsOk)
            {
                // m_bReconnect is still true here, so Disconnect runs its full teardown of
                // registration and link.
                Disconnect();
            }
            else
            {
                // Publishes Connected because m_bIsConnected was just set.
                OnConnectionSuccessfulEstablished();
            }

            return reqInfo;
        }

        /// <summary>
        /// Only sets a flag, which the connecting thread notices at its next ThrowIfCanceled. A
        /// second call before Connect resets the flag returns ProtocolError.
        /// </summary>
        public virtual IRequestInfo CancelConnect()
        {
            if (m_bCancelConnect == false)
            {
                m_bCancelConnect = true;
                return new RequestInfo(RequestStatus.Ok);
            }
            return new RequestInfo(RequestStatus.ProtocolError);
        }

        /// <summary>
        /// Checkpoint used in Connect, registration and reconnect. The exception unwinds to the
        /// catch blocks in Connect or RunReconnect.
        /// </summary>
        protected void ThrowIfCanceled()
        {
            if (m_bCancelConnect)
            {
                throw new ConnectionCanceledException();
            }
        }

        /// <summary>
        /// Does nothing unless Connect was called since the last Disconnect. It reports Ok in every
        /// case, even when unregistering or deleting the connection failed.
        /// </summary>
        public virtual IRequestInfo Disconnect()
        {
            if (m_bReconnect)
            {
                // Cleared first, so RunReconnect and XnpConnectEvent stop treating the client as
                // wanting a connection.
                m_bReconnect = false;
                m_bIsConnected = false;

                //cancel a connect in progress
                if (m_bConnecting)
                {
                    // Lets an in-progress Connect abort at its next checkpoint.
                    CancelConnect();
                }

                if (m_bIsLinkActive)
                {
                    if (m_bIsLinkClientRegistered)
                    {
                        UnregisterClientFromSupervisor_Request req = new UnregisterClientFromSupervisor_Request();
                        // The unregister response is not inspected; the registration flag is
                        // cleared regardless.
                        SupervisorHandler.SendRequest( req, out UnregisterClientFromSupervisor_Response res );
                        m_bIsLinkClientRegistered = false;
                    }

                    //free supervisor connection
                    try
                    {
                        // A failure to delete the supervisor connection is ignored, so the link is
                        // still closed below.
                        DeleteConnectionToDevice( SupervisorHandler.Address );
                    }
                    catch (Exception)
                    {
                    }
                }
                m_bIsLinkClientRegistered = false;

                DisconnectLink();
                // With m_bIsConnected and m_bReconnect both false now, this sets ConnectionState
                // to Disconnected.
                OnConnectionSuccessfulEstablished();
            }

            return new RequestInfo(RequestStatus.Ok);
        }

        public event XnpConnectionEventHandler ConnectionEvent
        {
            // Lock-free subscribe: the combined delegate is stored only if the field still holds
            // the instance read at the start of the loop. If another thread changed it in between,
            // the loop rereads and retries.
            add
            {
                XnpConnectionEventHandler handler;
                XnpConnectionEventHandler newHandler;
                do
                {
                    handler = m_connectionEventHandler;
                    newHandler = handler + value;
                }
                while (Interlocked.CompareExchange(ref m_connectionEventHandler, newHandler, handler) != handler);
            }
            // Unsubscribe with the same compare-and-swap retry as add.
            remove
            {
                XnpConnectionEventHandler handler;
                XnpConnectionEventHandler newHandler;
                do
                {
                    handler = m_connectionEventHandler;
                    newHandler = handler - value;
                }
                while (Interlocked.CompareExchange(ref m_connectionEventHandler, newHandler, handler) != handler);
            }
        }

        public event XnpDeviceEventHandler DeviceEvent
        {
            // Same compare-and-swap pattern as ConnectionEvent, for device events.
            add
            {
                XnpDeviceEventHandler handler;
                XnpDeviceEventHandler newHandler;
                do
                {
                    handler = m_xnpDeviceEventHandler;
                    newHandler = handler + value;
                }
                while (Interlocked.CompareExchange(ref m_xnpDeviceEventHandler, newHandler, handler) != handler);
            }
            remove
            {
                XnpDeviceEventHandler handler;
                XnpDeviceEventHandler newHandler;
                do
                {
                    handler = m_xnpDeviceEventHandler;
                    newHandler = handler - value;
                }
                while (Interlocked.CompareExchange(ref m_xnpDeviceEventHandler, newHandler, handler) != handler);
            }
        }

        /// <summary>
        /// Serializes header and payload, calls the native send synchronously under the shared
        /// lock, and turns the reply into an IRequestInfo. On success it also produces a typed
        /// response.
        /// </summary>
        public virtual IRequestInfo SendRequest(IRequestData requestData, int handle, uint deviceAddress, out IResponseData responseData)
        {
            responseData = null;
            // Registration requests are sent with the native registration requirement turned off,
            // because no registration exists yet when they go out.
            bool requiresRegistration = true;

            //Prevent sending of packages when the link to the instrument is not active
            if (!m_bIsLinkActive)
            {
                string info = string.Format("Can not send {0}, link is not connected.", requestData);
                return new RequestInfo( RequestStatus.ExternalCommunicationError,  new GenericError( 1, info ) );
            }
            else if (!(requestData is RegisterClientToSupervisor_Request)
                && !(requestData is RegisterClientToSupervisor2_Request))
            {
                // Every other request needs a prior successful RegisterClientToSupervisor.
                if (false == m_bIsLinkClientRegistered)
                {
                    string info = string.Format("Can not send {0}, client is not registered to the supervisor!", requestData);
                    return new RequestInfo(RequestStatus.ExternalCommunicationError, new GenericError(1, info));
                }
            }
            else
            {
                requiresRegistration = false;
            }

            // Only DeviceFuncBase payloads carry the interface and function ids the header needs.
            // Anything else throws instead of returning an error result.
            DeviceFuncBase func = requestData as DeviceFuncBase;
            if (func == null)
                throw new Exception("SendRequest: Invalid request object.");

            // Timeout choice: infinite mode uses the maximum. Otherwise a non-zero DefaultTimeOut
            // on a method object replaces the frame default of 2.
            TU16 timeout = TS_DEFAULT_FRAME_TIMEOUT;

            if (UseInfiniteTimeoutOnRequest)
            {
                timeout = MAX_CMD_TIMEOUT;
            }
            else 
            {
                if((requestData as DeviceMethodBase) != null)
                {
                    if((requestData as DeviceMethodBase).DefaultTimeOut != 0)
                    {
                        timeout = (requestData as DeviceMethodBase).DefaultTimeOut;
                    }
                }
            }

            // Adding the offset is capped at 65535. With offset 100, a timeout of 65500 exceeds
            // 65435 and becomes 65535, while the default 2 becomes 102.
            if((ushort)timeout > MAX_CMD_TIMEOUT - TimeoutOffset)
            {
                timeout = MAX_CMD_TIMEOUT;
            }
            else
            {
                timeout = (ushort)((ushort)timeout + TimeoutOffset);
            }
            
            // send request through client
            FiHeader fiHeader = CreateFiHeader(func.Func_InterfaceId, func.Func_Id, timeout, handle);
            // Created empty so its CommandHandle can still be reported when the native call
            // returns no bytes.
            FiHeader responseHeader = new FiHeader();
            byte[] buffer;
            byte[] recvBuffer;
            int bytesOut;
            XnpResult callResult;
		
            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    foreach (ICalrivoTypeSerialize data in new ICalrivoTypeSerialize[] { fiHeader, func })
                    {
                        // Null entries are skipped. The header is always written before the
                        // function payload.
                        if (data != null)
                        {
                            data.ToBinaryStream(writer);
                        }
                    }
                    buffer = stream.ToArray();

                    // Fixed receive buffer of 65535 bytes; bytesOut tells how much of it the
                    // native call filled.
                    recvBuffer = new byte[65535];

                    lock (m_lockClientRequest)
                    {
                        // Tracing happens inside the lock, so each logged request is directly
                        // followed by its own response.
                        m_clientTrace.HandleRequestSend(deviceAddress, fiHeader, func, buffer.Length, buffer);
                        // The last argument passes 1 or 0 to say whether the native layer should
                        // require this client to be registered.
                        callResult = (XnpResult)Xnp.XnpClient.Interop.XnpClientApi.CallXnpSendRequest(
                            LinkHandle, deviceAddress, buffer.Length, buffer, out bytesOut, 
                            recvBuffer, requiresRegistration ? 1 : 0 );
                        m_clientTrace.HandleResponseReceive(deviceAddress, bytesOut, recvBuffer);
                    }

                    // Zero bytes back means the native call produced no reply. That case reports
                    // Unknown with the native result code.
                    if (bytesOut > 0)
                    {
                        // parse response from client
                        using (MemoryStream recvStream = new MemoryStream(recvBuffer))
                        {
                            using (BinaryReader reader = new BinaryReader(recvStream))
                            {
                                // The header is parsed first. Its status together with the native
                                // result decides between a normal reply and an error reply.
                                responseHeader.ParseBinaryStream(reader, 1);

                                if(responseHeader.RequestStatus == RequestStatus.Ok && callResult == XnpResult.Ok)
                                {
                                    // Looks up the function type from the header's interface and
                                    // message ids and parses its payload.
                                    DeviceFuncBase result = ParseDeviceFunc(responseHeader, reader);

                                    if (result == null)
                                    {
										// Joins the names of the loaded protocol assemblies with
										// commas for the error text, to show where the message id
										// was searched.
										string concatenatedAssemblies = String.Empty;
										foreach(Assembly assembly in LoadedAssemblies)
										{
											if(concatenatedAssemblies.Length > 0)
												concatenatedAssemblies += ", ";
											
											concatenatedAssemblies += assembly.GetName().Name;
										}
										
                                        string error = string.Format("Parse error while parsing response, could not find message [{0}:{1}] in the loaded protocol assemblies <{2}>", responseHeader.InterfaceId, responseHeader.MessageId, concatenatedAssemblies);
                                        return new RequestInfo(RequestStatus.ExternalCommunicationError, new GenericError(1, error));
                                    }
                                    else if (reader.BaseStream.Position == bytesOut)
                                    {
                                        // Reached only when parsing consumed exactly bytesOut
                                        // bytes. The parsed function must also be a response type,
                                        // or a parse error is returned.
                                        if (result is IResponseData)
                                        {
                                            responseData =(IResponseData)result;
                                            return new RequestInfo(responseHeader);
                                        }
                                        else
                                        {
                                            string error = string.Format("Parse error while parsing response, funcData is not a IResponseData, func data is a {0}, header is {1}", result.Func_Name, responseHeader.Dump());
                                            return new RequestInfo(RequestStatus.ExternalCommunicationError, new GenericError(1, error));
                                        }
                                    }
                                    else
                                    {
                                        string error = string.Format("Parse error while parsing response, stream position ({0}) differs from response length ({1}) after parse.", reader.BaseStream.Position, bytesOut);
                                        return new RequestInfo(RequestStatus.ExternalCommunicationError, new GenericError(1, error));
                                    }
                                }
                                else
                                {
                                    GenericError genericError = new GenericError();

                                    // Error replies may carry a data offset that is skipped before
                                    // the GenericError body.
                                    if((byte)responseHeader.DataOffset > 0)
                                    {
                                        reader.BaseStream.Position += (byte)responseHeader.DataOffset;
                                    }

                                    // An error body is parsed only when bytes remain after the
                                    // header and offset.
                                    if(bytesOut > reader.BaseStream.Position)
                                    {
                                        genericError.ParseBinaryStream(reader, 1);

                                        if (reader.BaseStream.Position == bytesOut)
                                        {
                                            // The header's own status is passed through together
                                            // with the parsed error and the command handle.
                                            return new RequestInfo(responseHeader.RequestStatus, genericError, (byte)responseHeader.CommandHandle);
                                        }
                                        else
                                        {
                                            string error = string.Format("Parse error while parsing error response, stream position ({0}) differs from response length ({1}) after parse.", reader.BaseStream.Position, bytesOut);
                                            return new RequestInfo(responseHeader.RequestStatus, new GenericError(0, error), (byte)responseHeader.CommandHandle);
                                        }
                                    }
                                    else if(callResult == XnpResult.Ok)
                                    {
                                        //no back end error, but protocol library result missing
                                        string error = "Parse failed, error response is missing.";
                                        // No error body while the native call reported Ok means
                                        // the device reply is incomplete, hence ProtocolError.
                                        return new RequestInfo(RequestStatus.ProtocolError, new GenericError(0, error), (byte)responseHeader.CommandHandle);
                                    }
                                    else
                                    {
                                        string error = string.Format("Parse of response failed, error response is missing. Return code: {0} {1}", callResult, XnpClientApi.ParseXnpClientResult(callResult));
                                        // The native failure code is both formatted into the
                                        // message and kept, cast to a byte, as the error code.
                                        return new RequestInfo(RequestStatus.Unknown, new GenericError((byte)callResult, error), (byte)responseHeader.CommandHandle);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        string error = string.Format("XnpClientApi.XnpSendRequest call failed. Code: {0} {1}", callResult, XnpClientApi.ParseXnpClientResult(callResult));
                        return new RequestInfo(RequestStatus.Unknown, new GenericError((byte)callResult, error), (byte)responseHeader.CommandHandle);
                    }
                }
            }
        }

        public virtual IRequestInfo SendEvent(IEventData eventData, int handle, uint deviceAddress)
        {
            // Client events use the ClientEvent message type; SendDeviceEvent shares this
            // implementation with DeviceEvent.
            return SendEventImpl(eventData, handle, deviceAddress, FiMessageType.ClientEvent);
        }

        /// <summary>
        /// Unlike SendRequest, events need only an active link, not a registration, and no reply is
        /// parsed. The returned info is built from the outgoing header unless the native send
        /// fails.
        /// </summary>
        private IRequestInfo SendEventImpl(
            IEventData eventData, 
            int handle,
            uint deviceAddress, 
            FiMessageType messageType
            )
        {
            XnpResult callResult;

            if (!m_bIsLinkActive)
            {
                string info = string.Format("Can not send {0}, link is not connected.", eventData);
                return new RequestInfo(RequestStatus.ExternalCommunicationError, new GenericError(1, info));
            }

            DeviceFuncBase func = eventData as DeviceFuncBase;

            // Events start from a longer default timeout than requests, then follow the same
            // selection and 65535 cap.
            TU16 timeout = TS_DEFAULT_EVENT_TIMEOUT;

            if (UseInfiniteTimeoutOnRequest)
            {
                timeout = MAX_CMD_TIMEOUT;
            }
            else
            {
                if ((eventData as DeviceMethodBase) != null)
                {
                    if ((eventData as DeviceMethodBase).DefaultTimeOut != 0)
                    {
                        timeout = (eventData as DeviceMethodBase).DefaultTimeOut;
                    }
                }
            }

            if ((ushort)timeout > MAX_CMD_TIMEOUT - TimeoutOffset)
            {
                timeout = MAX_CMD_TIMEOUT;
            }
            else
            {
                timeout = (ushort)((ushort)timeout + TimeoutOffset);
            }

            // This check runs after the timeout computation, so an event that is not a
            // DeviceFuncBase throws instead of returning an error.
            if (func == null)
            {
                throw new Exception("XnpSendEvent: Invalid client event object.");
            }

            FiHeader fiHeader;
            // Only DeviceEvent and ClientEvent are accepted; the two callers in this class pass
            // one of them each.
            if (messageType == FiMessageType.DeviceEvent)
            {
                fiHeader = CreateDeviceFiHeader(func.Func_InterfaceId, func.Func_Id, handle, (ushort)timeout);
            }
            else if (messageType == FiMessageType.ClientEvent)
            {
                fiHeader = CreateClientFiHeader(func.Func_InterfaceId, func.Func_Id, handle, (ushort)timeout);
            }
            else
            {
                throw new Exception("XnpSendEvent: Unsupported message type.");
            }

            // Starts as a result derived from the outgoing header and is replaced only when the
            // native send fails.
            IRequestInfo reqInfo = new RequestInfo(fiHeader);

            ICalrivoTypeSerialize[] valuesForSerialize = new ICalrivoTypeSerialize[] { fiHeader, func };
			
            using (MemoryStream stMemory = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(stMemory))
                {
                    // first fill in the interface data one after the other
                    foreach (ICalrivoTypeSerialize data in valuesForSerialize)
                    {
                        if (data != null)
                        {
                            data.ToBinaryStream(writer);
                        }
                    }
                    byte[] buffer = stMemory.ToArray();

                    lock (m_lockClientRequest)
                    {
                        m_clientTrace.HandleClientEventSend(deviceAddress, fiHeader, func, buffer.Length, buffer);
                        // Sent under the shared lock, so an event never interleaves with a
                        // request, connect or reconnect of any client.
                        callResult = (XnpResult)Xnp.XnpClient.Interop.XnpClientApi.CallXnpSendEvent(LinkHandle, deviceAddress, buffer.Length, buffer, 1);
                    }

                    if (callResult != XnpResult.Ok)
                    {
                        string error = string.Format("XnpClientApi.XnpSendEvent call failed: {0} {1}", callResult, XnpClientApi.ParseXnpClientResult(callResult));
                        reqInfo = new RequestInfo(RequestStatus.Unknown, new GenericError((byte)callResult, error));
                    }
                }
            }
            return reqInfo;
        }

        /// <summary>
        /// Converts an exception from the native setup into an ExternalCommunicationError result;
        /// success returns a default RequestInfo.
        /// </summary>
        public virtual IRequestInfo SetupConnectionToDevice(uint deviceAddress)
        {
            try
            {
                SetupXnpConnection(deviceAddress);
            }
            catch (Exception ex)
            {
                return new RequestInfo(RequestStatus.ExternalCommunicationError, new GenericError(1, ex.Message));
            }
            return new RequestInfo();
        }

        /// <summary>
        /// Same conversion as SetupConnectionToDevice, for removing a device connection.
        /// </summary>
        public virtual IRequestInfo RemoveConnectionToDevice(uint deviceAddress)
        {
            try
            {
                DeleteConnectionToDevice(deviceAddress);
            }
            catch (Exception ex)
            {
                return new RequestInfo(RequestStatus.ExternalCommunicationError, new GenericError(1, ex.Message));
            }
            return new RequestInfo();
        }

        #endregion

        #region Methods & Properties IXnpClientDebug

        public virtual uint LinkHandle
        {
            get { return m_linkHandle; }
            private set {m_linkHandle = value;}
        }

        /// <summary>
        /// When set, requests and events use the maximum timeout and ignore their own defaults.
        /// </summary>
        public virtual bool UseInfiniteTimeoutOnRequest
        {
            get { return m_bUseInfiniteTimeoutOnRequest; }
            set { m_bUseInfiniteTimeoutOnRequest = value; }
        }

        /// <summary>
        /// The delegates are stored in fields before being handed to the native layer, so they stay
        /// referenced. They apply to the link handle current at the time of the call.
        /// </summary>
        public virtual void SetRawCallbacks(Xnp.XnpClient.Interop.XnpClientApi.XnpRawReceiveCallback rawReceiveCallback, Xnp.XnpClient.Interop.XnpClientApi.XnpRawSendCallback rawSendCallback)
        {
            m_rawReceiveCallback = rawReceiveCallback;
            m_rawSendCallback = rawSendCallback;
            
            Xnp.XnpClient.Interop.XnpClientApi.CallSetRawCallbacks(LinkHandle, m_rawReceiveCallback, m_rawSendCallback);
        }
        #endregion

        #region Methods & Properties IXnpClientDebugTrace

        public bool AppendClientTrafficTrace
        {
            get { return m_clientTrace.AppendClientTrafficTrace; }
            set { m_clientTrace.AppendClientTrafficTrace = value; }
        }

        public virtual string ClientTrafficTraceFile
        {
            get { return m_clientTrace.ClientTrafficTraceFile; }
            set { m_clientTrace.ClientTrafficTraceFile = value; }
        }

        public bool AppendClientTrace
        {
            get { return m_clientTrace.AppendClientTrace; }
            set { m_clientTrace.AppendClientTrace = value; }
        }

        public string ClientTraceFile
        {
            get { return m_clientTrace.ClientTraceFile; }
            set { m_clientTrace.ClientTraceFile = value; }
        }

        public virtual IRequestInfo SendDeviceEvent(IEventData eventData, int handle, uint toAddress)
        {
            return SendEventImpl(eventData, handle, toAddress, FiMessageType.DeviceEvent);
        }

        /// <summary>
        /// Used only when UsePingOverride is true. It is read when a link is created or switched.
        /// </summary>
        public virtual uint PingTime
        {
            get { return m_tsPingTime; }
            set { m_tsPingTime = value; }
        }

        public virtual bool UsePingOverride
        {
            get { return m_bUsePingOverride; }
            set { m_bUsePingOverride = value; }
        }

        public void SetTrafficCallback( XnpTrafficCallback cb )
        {
            m_clientTrace.SetTrafficCallback( cb );
        }
        public void SetIsTraceActiveCallback( Brimeto.Xnp.XnpClient.Interop.XnpClientApi.XnpClientIsTraceActiveCallback cb )
        {
            m_clientTrace.SetIsTraceActiveCallback( cb );
        }

        public void SetTraceEventCallback( Brimeto.Xnp.XnpClient.Interop.XnpClientApi.XnpClientTraceEventCallback cb )
        {
            m_clientTrace.SetTraceEventCallback( cb );
        }

        #endregion

        #region Methods & Properties IDisposable

        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Guarded by m_bClientDisposed, so repeated calls do nothing. The link is closed whether
        /// this is called from Dispose or from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_bClientDisposed)
                return;

            DisconnectLink();

            m_bClientDisposed = true;
        }

        #endregion

        #region Methods private helper

        /// <summary>
        /// Maps the flags to the published state. Connected wins; otherwise a client that still
        /// wants a connection shows LinkDown; otherwise it shows Disconnected.
        /// </summary>
        private void OnConnectionSuccessfulEstablished()
        {
            if (IsConnected)
            {
                ConnectionState = XnpConnectionState.Connected;
            }
            else if (m_bReconnect)
            {
                ConnectionState = XnpConnectionState.LinkDown;
            }
            else
            {
                ConnectionState = XnpConnectionState.Disconnected;
            }
        }

        /// <summary>
        /// Native event callback: parses the header, then either a function payload or an error
        /// body, and hands the outcome to NotifyServerEvent. Parse exceptions become ErrorEvent
        /// objects whose header status is set to ProtocolError.
        /// </summary>
        private void XnpClientEventReceived(uint deviceAddress, int length, byte[] buffer)
        {
            // The reader spans the whole buffer. The length argument, not the buffer size, is the
            // event size used in the checks below.
            BinaryReader reader = new BinaryReader(new MemoryStream(buffer));

            FiHeader fiHeader = new FiHeader();
            try
            {
                fiHeader.ParseBinaryStream(reader, 1);
            }
            catch (Exception ex)
            {
                fiHeader.RequestStatus = RequestStatus.ProtocolError;
                NotifyServerEvent(deviceAddress, fiHeader, new ErrorEvent(fiHeader, new GenericError(0, ex.Message)), length, buffer);
                return;
            }

            if (fiHeader.RequestStatus == RequestStatus.Ok)
            {
                // event was parsed before call, request status was okay, we will always get a
                // function, be it error, be it known function. If not known, the reader position
                // is not where it should be, so it is not guaranteed that the raw data arrives
                // as expected in the NotifyServerEvent method.

                try
                {
                    NotifyServerEvent(deviceAddress, fiHeader, ParseDeviceFunc(fiHeader, reader), length, buffer);
                }
                catch (Exception ex)
                {
                    fiHeader.RequestStatus = RequestStatus.ProtocolError;
                    NotifyServerEvent(deviceAddress, fiHeader, new ErrorEvent(fiHeader, new GenericError(0, ex.Message)), length, buffer);
                }
            }
            else
            {
                GenericError genericError = new GenericError();

                // Skips the data offset before the error body, as SendRequest does.
                if (fiHeader.DataOffset > 0)
                {
                    reader.BaseStream.Position += fiHeader.DataOffset;
                }

                ErrorEvent error;
                if (length > reader.BaseStream.Position)
                {
                    try
                    {
                        try
                        {
                            genericError.ParseBinaryStream(reader, 1);
                        }
                        catch (Exception ex)
                        {
                            fiHeader.RequestStatus = RequestStatus.ProtocolError;
                            NotifyServerEvent(deviceAddress, fiHeader, new ErrorEvent(fiHeader, new GenericError(0, ex.Message)), length, buffer);
                        }

                        // The error counts as valid only if parsing ended exactly at length. For
                        // example, length 20 with the position at 18 produces a mismatch message
                        // instead.
                        if (reader.BaseStream.Position == length)
                        {
                            error = new ErrorEvent(fiHeader, genericError);
                        }
                        else
                        {
                            string errMessage = string.Format("Parse error while parsing error event, stream position ({0}) differs from event length ({1}) after parse.",
                                reader.BaseStream.Position, length);
                            error = new ErrorEvent(fiHeader, new GenericError(0, errMessage));
                        }
                    }
                    catch (Exception ex)
                    {
                        error = new ErrorEvent(fiHeader, new GenericError(0, ex.Message));
                    }
                }
                else
                {
                    string errMessage = "Parse failed, error response is missing.";
                    error = new ErrorEvent(fiHeader, new GenericError(0, errMessage));
                }

                NotifyServerEvent(deviceAddress, fiHeader, error, length, buffer);
            }
        }

        /// <summary>
        /// Reads the handler field once. The trace records the event only when at least one
        /// subscriber exists.
        /// </summary>
        private void NotifyServerEvent(uint deviceAddress, FiHeader fiHeader, DeviceFuncBase funcData, int eventBufferLength, byte[] eventBuffer)
        {
            XnpDeviceEventHandler deviceEvent = m_xnpDeviceEventHandler;
            if (deviceEvent != null)
            {
                m_clientTrace.HandleServerEventReceive(deviceAddress, fiHeader, funcData, eventBufferLength, eventBuffer);
                m_xnpDeviceEventHandler(deviceAddress, fiHeader, funcData);
            }
        }


        /// <summary>
        /// Native connect callback: status 0 means the link dropped, and any other value means it
        /// came up.
        /// </summary>
        private void XnpConnectEvent(uint connectionStatus)
        {
            if (connectionStatus == 0)
            {
                // Registration and connected state are lost with the link, so the next reconnect
                // must register again.
                m_bIsLinkActive = false;
                m_bIsLinkClientRegistered = false;
                m_bIsConnected = false;

                // Only a client that called Connect and has not disconnected publishes LinkDown.
                if (m_bReconnect)
                {
                    OnConnectionSuccessfulEstablished();
                }
            }
            else if (!m_bConnecting)
            {
                // Ignored while Connect is running, because Connect activates the link itself.
                // Otherwise the reconnect runs on a thread-pool worker so the native callback
                // returns at once.
                m_bIsLinkActive = true;

                // Start the re-connect thread:
                ThreadPool.QueueUserWorkItem(new WaitCallback(threadReconnect));
            }
        }

        /// <summary>
        /// Re-registers and unlocks again under the shared lock, retrying while attempts time out
        /// and the link stays up. It returns at once if the client is already connected or
        /// Disconnect was called.
        /// </summary>
        private void RunReconnect()
        {
            IRequestInfo reqInfo;
            try
            {
                lock (m_lockClientRequest)
                {
                    if (m_bIsConnected || !m_bReconnect)
                    {
                        return;
                    }

                    // continue the reconnect/wait for reconnect loop while RequestStatus == RequestStatus.Timeout
                    do
                    {
                        // true requires the supervisor to report the client as already registered
                        // with the same name and address.
                        reqInfo = ReconnectClientToSupervisor(true);

                        ThrowIfCanceled();

                        if (reqInfo.IsOk)
                        {
                            reqInfo = OnReconnect();
                        }

                        ThrowIfCanceled();
                    }
                    while (reqInfo.Status == RequestStatus.Timeout && m_bIsLinkActive && m_bReconnect);
                }
            }
            catch (ConnectionCanceledException)
            {
                reqInfo = new RequestInfo(RequestStatus.Canceled);
            }
            catch (Exception ex)
            {
                reqInfo = new RequestInfo(RequestStatus.ExternalCommunicationError, new GenericError(1, ex.Message));
            }

            // Nothing is published if Disconnect cleared m_bReconnect during the attempt.
            if (m_bReconnect)
            {
                // If the link dropped again, the client stays in LinkDown and waits for the next
                // connect callback instead of disconnecting.
                if (reqInfo.IsOk || !m_bIsLinkActive)
                {
                    if (reqInfo.IsOk)
                    {
                        m_bIsConnected = true;
                    }
                    OnConnectionSuccessfulEstablished();
                    return;
                }

                // Any other failure while the link is up ends the session; no further reconnect
                // happens until Connect is called again.
                Disconnect();
            }
        }

        /// <summary>
        /// Invoked from the ConnectionState setter after the new state has been stored.
        /// </summary>
        protected virtual void OnConnectionStateChanged()
        {
            if (m_connectionEventHandler != null)
            {
                m_connectionEventHandler(this, new XnpConnectionInfo(m_xnpConnectionState));
            }
        }

        /// <summary>
        /// Gets an empty function object from the header, skips the data offset if the target stays
        /// inside the stream, and parses the payload only when bytes remain. For example, position
        /// 8, offset 4 and length 30 move to 12, while offset 30 would leave the position at 8.
        /// </summary>
        private static DeviceFuncBase ParseDeviceFunc(FiHeader fiHeader, BinaryReader reader)
        {
            DeviceFuncBase result = null;

            long dataOffsetPosition = 0;
            
            lock(reader)
            {
                result = fiHeader.GetDeviceFuncBase();

                if((byte)fiHeader.DataOffset > 0)
                {
                    dataOffsetPosition = reader.BaseStream.Position + (byte)fiHeader.DataOffset;

                    if(dataOffsetPosition < reader.BaseStream.Length)
                    {
                        reader.BaseStream.Position = dataOffsetPosition;
                    }
                }
                
                if (reader.BaseStream.Position != reader.BaseStream.Length)
                {
                    result.ParseBinaryStream(reader, 1);
                }
            }

            return result;
        }

        private static FiHeader CreateFiHeader(byte interfaceId, byte messageId, TU16 timeout, int handle)
        {
            // Request header with status Ok, built from the function ids, the final timeout and
            // the handle converted to TU8.
            return new FiHeader(interfaceId, FiMessageType.Request, messageId, timeout, (TU8)handle, RequestStatus.Ok, 0);
        }

        private static FiHeader CreateClientFiHeader(byte interfaceId, byte functionId, int handle, ushort timeOut)
        {
            // Same layout as the request header, but typed as a client event.
            return new FiHeader(interfaceId, FiMessageType.ClientEvent, functionId, timeOut, (TU8)handle, RequestStatus.Ok, 0);
        }

        private static FiHeader CreateDeviceFiHeader(byte interfaceId, byte functionId, int handle, ushort timeOut)
        {
            // Same layout again, typed as a device event.
            return new FiHeader(interfaceId, FiMessageType.DeviceEvent, functionId, timeOut, (TU8)handle, RequestStatus.Ok, 0);
        }

        /// <summary>
        /// Creates the native link with this object's callbacks, starts tracing, activates the link
        /// and stores the client address it assigns. Any failure throws, and Connect turns that
        /// into an error result.
        /// </summary>
        public virtual void ConnectLink(XnpLinkInfo connectionInfo)
        {
            m_newLinkHandle = LinkHandle;
            // Seeded with the current address and passed by reference to activation, which
            // supplies the address to validate.
            uint newClientHandleToValidate = m_usClientAddress;
            
            // An already active link is closed before a new one is created.
            if (m_bIsLinkActive)
            {
                DisconnectLink();
            }
            
            // Ping time in milliseconds: the override when enabled, else 9000.
            uint tsPingTime_ms = UsePingOverride ? PingTime : TS_PING_TIME_DEFAULT;
            int retVal = connectionInfo.CreateLink(m_xnpEventCallback, m_xnpConnectCallback, ref m_newLinkHandle, tsPingTime_ms);

            if (retVal != (int)XnpResult.Ok)
            {
                throw new Exception(string.Format("XnpClientApi.XnpCreateLink call failed: {0}", XnpClientApi.ParseXnpClientResult(retVal)));
            }
            // The handle is published before activation so both traces can start on it.
            LinkHandle = m_newLinkHandle;
            m_clientTrace.InitClientTrafficTrace();
            m_clientTrace.InitClientTrace(LinkHandle);
            // Activation is given the link info's ConnectionTimeoutMs.
            retVal = Xnp.XnpClient.Interop.XnpClientApi.CallXnpActivateLink(m_newLinkHandle, connectionInfo.ConnectionTimeoutMs, ref newClientHandleToValidate);
            if (retVal != 0)
            {
                throw new Exception(
                    string.Format(
                        "XnpClientApi.XnpActivateLink call failed: {0}",
                        XnpClientApi.ParseXnpClientResult(retVal)));
            }

            // If activation succeeds but assigns address 0, this is treated as a failure and the
            // stored handle is cleared.
            if (newClientHandleToValidate == 0)
            {
                LinkHandle = 0;
                throw new Exception(string.Format("XnpClientApi.XnpActivateLink call returned client address: {0}", newClientHandleToValidate));
            }
            
            LinkHandle = m_newLinkHandle;
            m_newLinkHandle = 0;
            // The address is narrowed to ushort for the Address property.
            m_usClientAddress = (ushort)newClientHandleToValidate;
            TimeoutOffset = connectionInfo.TimeoutOffset;
            m_bIsLinkActive = true;
        }

        /// <summary>
        /// Asks the native layer to move the existing link to the new link info, then waits for
        /// ConnectionState to become Connected. Reaching that state depends on the connect callback
        /// and RunReconnect.
        /// </summary>
        public virtual XnpResult SwitchLinkTo(XnpLinkInfo newConnectionInfo)
        {
            uint tsPingTime_ms = UsePingOverride ? PingTime : TS_PING_TIME_DEFAULT;
            XnpResult returnCode = (XnpResult)newConnectionInfo.SwitchTo(LinkHandle, newConnectionInfo.ConnectionTimeoutMs, tsPingTime_ms);
            if (returnCode != XnpResult.Ok)
            {
                return returnCode;
            }

            // now wait for the link to be connected again...
            var sw = new System.Diagnostics.Stopwatch();
            // Polls every 200 ms until Connected or until ConnectionTimeoutMs has elapsed.
            sw.Reset();
            sw.Start();

            while( (ConnectionState != XnpConnectionState.Connected)
                    &&  (sw.ElapsedMilliseconds < newConnectionInfo.ConnectionTimeoutMs))
            {
                Thread.Sleep(200);
            }

            // Returns NotConnected on timeout; the switch itself is not undone.
            if (ConnectionState != XnpConnectionState.Connected)
                return XnpResult.NotConnected;

            return XnpResult.Ok;
        }


        /// <summary>
        /// Closes a native link only when a handle exists, but always clears the active flag. Both
        /// traces are disabled before the close.
        /// </summary>
        public virtual void DisconnectLink()
        {
            if (m_linkHandle != 0)
            {
                m_clientTrace.DisableClientTrace();
                m_clientTrace.DisableClientTrafficTrace();

                Xnp.XnpClient.Interop.XnpClientApi.CallXnpDisconnectLink(LinkHandle);

                LinkHandle = 0;
                m_usClientAddress = 0;
            }

            m_bIsLinkActive = false;
        }

        /// <summary>
        /// Throws on any native failure; callers either convert it to a result or let Connect's
        /// catch blocks handle it.
        /// </summary>
        public virtual void SetupXnpConnection(uint deviceAddress)
        {
            int callResult = Xnp.XnpClient.Interop.XnpClientApi.CallXnpSetupConnection(LinkHandle, deviceAddress, null);
            if (callResult != (int)XnpResult.Ok)
            {
                throw new Exception(string.Format("XnpClientApi.CallXnpSetupConnection call failed: {0}", XnpClientApi.ParseXnpClientResult(callResult)));
            }
        }

        /// <summary>
        /// Combines UnlockInstrument and Connect: the access level is set first, so the unlock step
        /// inside Connect uses it.
        /// </summary>
        public virtual IRequestInfo ConnectTestConnection(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback)
        {
            AccessLevel = accessLevel;
            var reqInfo = Connect(linkInfo, accessLevelCallback, pinPukCallback);
            return reqInfo;
        }
        
        /// <summary>
        /// Throwing counterpart of RemoveConnectionToDevice; Disconnect swallows its exception.
        /// </summary>
        private void DeleteConnectionToDevice(uint deviceAddress)
        {
            int callResult = Xnp.XnpClient.Interop.XnpClientApi.CallXnpDeleteConnection(LinkHandle, deviceAddress);
            if (callResult != (int)XnpResult.Ok)
            {
                throw new Exception( string.Format( "XnpClientApi.XnpDeleteConnection call failed: {0}", 
                    XnpClientApi.ParseXnpClientResult( callResult ) ) );
            }
        }

        /// <summary>
        /// Reads the server's protocol GUID string and version number for the current link.
        /// </summary>
        public virtual ProtocolVersion GetLinkProtocol()
        {
            ushort usProtocolVersion;
            string strProtocolGuid;

            Xnp.XnpClient.Interop.XnpClientApi.CallXnpGetServerProtocolInfo(LinkHandle, out strProtocolGuid, out usProtocolVersion);

            return new ProtocolVersion(strProtocolGuid, usProtocolVersion);
        }

        #region Methods & Properties IXnpClientProtocolHandler
        /// <summary>
        /// Exposes the static helper's lists, which LoadProtocolAssembly also clears, so they are
        /// shared by all clients rather than kept per client.
        /// </summary>
        public virtual List<string> AdditionalAssemblyPaths => DeviceSetupHelper.AdditionalAssemblyPaths;
        public virtual List<string> AdditionalAssemblySearchPatterns => DeviceSetupHelper.AdditionalAssemblySearchPatterns;

        /// <summary>
        /// ToList returns a new list on each call, so changes to it do not reach the helper.
        /// </summary>
        public virtual List<Assembly> LoadedAssemblies => DeviceSetupHelper.LoadedAssemblies.ToList();
        public virtual void ReloadAssemblies()
        {
            DeviceSetupHelper.Reload();
        }

        /// <summary>
        /// Each path string becomes a DirectoryInfo, and null is passed as the version filter, so
        /// matching assemblies are collected without filtering by version.
        /// </summary>
        public virtual List<Assembly> FindProtocolAssemblies(List<string> paths, string searchPattern)
        {
            List<Assembly> assemblies = new List<Assembly>();
            DeviceSetupHelper.GetProtocolAssemblies(paths.Select(path => new DirectoryInfo(path)).ToArray(), ref assemblies, searchPattern, null);
            return assemblies;
        }

        public void LoadAssembly(Assembly assembly)
        {
            DeviceSetupHelper.Load(assembly);
        }

        public virtual bool LoadProtocol(string versionTag, int versionNumber)
        {
            return LoadProtocolAssembly(versionTag, versionNumber);
        }



        /// <summary>
        /// Searches the search paths and the DLL path for a protocol assembly containing version informations in its custom attributes
        /// </summary>
        public static bool LoadProtocolAssembly(string versionTag, int versionNumber)
        {
            // Wraps the requested tag and number as the only filter for the search below.
            Brimeto.Types.VersionTagAttribute version = new VersionTagAttribute(versionTag, versionNumber);

            // Custom search patterns are cleared, so only "Brimeto*.dll" is searched for the
            // requested version tag.
            DeviceSetupHelper.AdditionalAssemblySearchPatterns.Clear();
            // Reload runs after the clear, so the helper's state reflects only the default
            // pattern.
            DeviceSetupHelper.Reload();

            DirectoryInfo[] paths = DeviceSetupHelper.GetAvaliblePaths();
            
            List<Assembly > validAssemblies = new List<Assembly>();
            List<Assembly> dependentAssemblies = new List<Assembly>();
            // validAssemblies collects the assemblies matching the version; dependentAssemblies
            // accumulates results across all of them.
            DeviceSetupHelper.GetProtocolAssemblies(paths, ref validAssemblies, "Brimeto*.dll", new List<Brimeto.Types.VersionTagAttribute>() { version });

            foreach(Assembly validAssembly in validAssemblies)
            {
                // Each ReferenceVersionTagAttribute names a further version tag to search for in
                // the same paths.
                ReferenceVersionTagAttribute[] dependents = (ReferenceVersionTagAttribute[])validAssembly.GetCustomAttributes(typeof(ReferenceVersionTagAttribute), false);

                for (int i = 0; i < dependents.Length; i++)
                {
                    ReferenceVersionTagAttribute dependent = dependents[i];

                    DeviceSetupHelper.GetProtocolAssemblies(paths, ref dependentAssemblies, "Brimeto*.dll", new List<Brimeto.Types.VersionTagAttribute>() { dependent.VersionTag });
                }

                // Each matching assembly is loaded before any of the collected dependents.
                DeviceSetupHelper.LoadAssembly(validAssembly);
            }

            foreach(Assembly dependentAssembly in dependentAssemblies)
            {
                DeviceSetupHelper.LoadAssembly(dependentAssembly);
            }

            // True when at least one assembly matched the requested version, whether or not its
            // dependents were found.
            return validAssemblies.Any();
        }


        #endregion

        /// <summary>
        /// WaitCallback adapter for the thread pool; the state argument is not used.
        /// </summary>
        private void threadReconnect(object obj)
        {
            RunReconnect();
        }

        #endregion

        #region Fields

        //object members
        private bool m_bClientDisposed;
        private readonly SupervisorHandler m_supervisorHandler;

        //xnp client protocol members
        private readonly string m_clientName = string.Empty;
        /// <summary>
        /// True only after Connect or RunReconnect completed every step; cleared by link loss and
        /// by Disconnect.
        /// </summary>
        private bool m_bIsConnected;
        /// <summary>
        /// Set only for the duration of Connect; it suppresses the automatic reconnect in
        /// XnpConnectEvent.
        /// </summary>
        private bool m_bConnecting;
        /// <summary>
        /// Set by Connect and cleared by Disconnect. It means the client wants to stay connected,
        /// and it drives reconnects and the LinkDown state.
        /// </summary>
        private bool m_bReconnect;
        /// <summary>
        /// Gate that SendRequest checks for every non-registration request.
        /// </summary>
        private bool m_bIsLinkClientRegistered;
        /// <summary>
        /// Read by ThrowIfCanceled and reset only at the start of Connect.
        /// </summary>
        private bool m_bCancelConnect;
        /// <summary>
        /// True after ConnectLink activated the link or a connect callback reported it up.
        /// </summary>
        private bool m_bIsLinkActive;
        /// <summary>
        /// Level to unlock on connect and reconnect; the initial Locked value makes unlocking fail.
        /// </summary>
        protected InstrumentAccessLevel AccessLevel = InstrumentAccessLevel.Locked;
        private XnpConnectionState m_xnpConnectionState;
        private ushort m_usClientAddress;
        private XnpConnectionEventHandler m_connectionEventHandler;
        private XnpDeviceEventHandler m_xnpDeviceEventHandler;
        private uint m_linkHandle;
        /// <summary>
        /// Holds the handle while ConnectLink creates and activates a link, and is reset to 0 once
        /// the link is committed.
        /// </summary>
        private uint m_newLinkHandle;
        
        //xnp client debug members
        private uint m_tsPingTime;
        private bool m_bUsePingOverride;
        private bool m_bUseInfiniteTimeoutOnRequest;
        private ushort m_iTimeoutOffset;
        private readonly XnpClientTraceHandler m_clientTrace;
        private readonly Xnp.XnpClient.Interop.XnpClientApi.XnpEventCallback m_xnpEventCallback;
        private readonly Xnp.XnpClient.Interop.XnpClientApi.XnpConnectCallback m_xnpConnectCallback;
        private Xnp.XnpClient.Interop.XnpClientApi.XnpRawReceiveCallback m_rawReceiveCallback;
        private Xnp.XnpClient.Interop.XnpClientApi.XnpRawSendCallback m_rawSendCallback;
        
        //xnp client traffic member
        private static readonly object m_lockClientRequest = new object();

        //build in constants of XnpClient standard
        private const ushort MAX_CMD_TIMEOUT = 65535;
        /// <summary>
        /// Defaults used before TimeoutOffset is added when a request or event supplies no timeout
        /// of its own.
        /// </summary>
        private const ushort TS_DEFAULT_FRAME_TIMEOUT = 2;
        private const ushort TS_DEFAULT_EVENT_TIMEOUT = 5;
        /// <summary>
        /// Ping interval in milliseconds, used unless UsePingOverride is set.
        /// </summary>
        private const uint TS_PING_TIME_DEFAULT = 9000;
        #endregion

        #region Inner class

        /// <summary>
        /// private inner exception class to throw exceptions when connection is canceled
        /// </summary>
        protected class ConnectionCanceledException : Exception
        {
            /// <summary>
            /// Thrown by ThrowIfCanceled and caught in Connect and RunReconnect, where it becomes a
            /// Canceled result.
            /// </summary>
            public ConnectionCanceledException()
            {        
            }
        }

        #endregion
    }
}
