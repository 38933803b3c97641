/*
 * Wraps an XNP client session with several connect overloads that all lead to the four-argument
 * Connect. That Connect records the requested access level, runs the base connect and then creates
 * a named default session unless the level is Value20 or Value18. Two fields carry session state:
 * Timeout holds the session identifier from a create or join, and hasSession records whether one
 * is held. ReconnectSession re-sends the three subscriptions through OpenSession and then resumes
 * the stored session. The obsolete overloads turn a fixed numeric level into an
 * AccessLevelCallback that returns that number.
 */
using System;
using System.Net;
using Brimeto.Core.Supervisor;

namespace Messages
{
    internal class XnpConnection : XnpClientSession, ITcpConnector, IConnector, System.IDisposable
    {
        /// <summary>
        /// Set on the first Dispose(bool) call, so any later call, including one from the
        /// finalizer, skips base.Dispose.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// True after a successful create or join, and false after Unlink whatever its result.
        /// ReconnectSession reads it to decide whether to resume.
        /// </summary>
        private bool hasSession;
        /// <summary>
        /// Holds the session identifier: the token from CreateSessionResponse or the ppi passed to
        /// SelectLinkWithOptions. It starts at 0 until one of those succeeds.
        /// </summary>
        private uint timeout;

        public XnpConnection(string name) : base(name)
        {
        }

        ~XnpConnection()
        {
            // Passing false tells the base cleanup that it runs from finalization, not from an
            // explicit Dispose.
            Dispose(false);
        }

        public virtual AccessLevel CurrentLevel
        {
            get
            {
                // Reports the target field, which the four-argument Connect sets before connecting
                // and resets to Locked on failure.
                return target;
            }
        }

        public virtual uint Timeout
        {
            get
            {
                return timeout;
            }
            private set
            {
                timeout = value;
            }
        }

        [Obsolete("Create a XnpTcpLinkInfo object and pass to Connect(XnpLinkInfo linkInfo). Method is deprecated, please use connect methods with PinPukCallback instead.")]
        public virtual IOperationResult ConnectTcp(IPEndPoint ipEndPoint, IPEndPoint ipEndPoint2)
        {
            return Connect(new TcpLink(ipEndPoint, ipEndPoint2), null);
        }

        protected override IOperationResult OpenSession()
        {
            // The three subscriptions are sent in order and stop at the first failure. The result
            // of the last request attempted is returned, and each reply is discarded.
            var subscribe = new SubscribeMessage((ConfigCommand)(byte)1, (ByteValue)(byte)1, (ByteValue)(byte)0, (UInt16Value)0, (UInt32Value)0u);
            SubscribeReply reply;
            IOperationResult result = Transport.Request<SubscribeReply>(subscribe, out reply);
            // Cancellation is checked even after a failed request, so a cancel throws instead of
            // returning that failure.
            ThrowIfCancelled();
            if (result.Succeeded)
            {
                var secondSubscribe = new SubscribeMessage((ConfigCommand)(byte)1, (ByteValue)(byte)5, (ByteValue)(byte)0, (UInt16Value)0, (UInt32Value)0u);
                SubscribeReply secondReply;
                result = Transport.Request<SubscribeReply>(secondSubscribe, out secondReply);
            }
            ThrowIfCancelled();
            if (result.Succeeded)
            {
                var thirdSubscribe = new SubscribeMessage((ConfigCommand)(byte)1, (ByteValue)(byte)6, (ByteValue)(byte)0, (UInt16Value)0, (UInt32Value)0u);
                SubscribeReply thirdReply;
                result = Transport.Request<SubscribeReply>(thirdSubscribe, out thirdReply);
            }
            return result;
        }

        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        public virtual IOperationResult ConnectLegacy(CommLink link, AccessLevel accessLevel, uint level)
        {
            return ConnectWithFixedAccessLevel(link, accessLevel, level, null);
        }

        [Obsolete("Method is deprecated, please use connect methods with AccessLevelCallback instead.")]
        public virtual IOperationResult ConnectWithFixedAccessLevel(CommLink link, AccessLevel accessLevel, uint level, PinPukCallback pinPukCallback)
        {
            // The lambda ignores both arguments and returns the captured level. For example, with
            // level 42 every access-level request is answered with 42.
            var component = new AccessLevelCallback((AccessLevel requestedLevel, uint requestedValue) => level);
            return Connect(link, accessLevel, component, pinPukCallback);
        }

        public virtual IOperationResult Connect(CommLink link, AccessLevel accessLevel, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback)
        {
            // target is set before connecting so the access level is in place during the
            // handshake. It is reset to AccessLevel.Locked on failure so CurrentLevel does not report a
            // level that was never reached.
            target = accessLevel;
            var result = Connect(link, accessLevelCallback, pinPukCallback);
            if (!result.Succeeded)
            {
                target = AccessLevel.Locked;
                return result;
            }

            // For levels Value20 and Value18, no default session is created, so hasSession stays as it was and
            // Timeout keeps its previous value.
            if (target != AccessLevel.Value20 && target != AccessLevel.Value18)
            {
                // A failure in creating the session becomes the return value, but target keeps the
                // requested level because only a failed connect resets it.
                result = SetName("XnpWrapper default session");
            }
            return result;
        }

        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        public virtual IOperationResult ConnectLegacyState(CommLink link, AccessLevel accessLevel, uint level, StateId sourceState)
        {
            return ConnectWithStateAndFixedLevel(link, accessLevel, level, sourceState, null);
        }

        [Obsolete("Method is deprecated, please use connect methods with AccessLevelCallback instead.")]
        public virtual IOperationResult ConnectWithStateAndFixedLevel(CommLink link, AccessLevel accessLevel, uint level, StateId sourceState, PinPukCallback pinPukCallback)
        {
            var component = new AccessLevelCallback((AccessLevel requestedLevel, uint requestedValue) => level);
            return ConnectWithState(link, accessLevel, component, sourceState, pinPukCallback);
        }

        public virtual IOperationResult ConnectWithState(CommLink link, AccessLevel accessLevel, AccessLevelCallback accessLevelCallback, StateId sourceState, PinPukCallback pinPukCallback)
        {
            var result = Connect(link, accessLevel, accessLevelCallback, pinPukCallback);
            if (result.Succeeded)
            {
                // The state is set only after a successful connect. If this step fails, its result
                // is returned and nothing here undoes the connection.
                result = Transport.SetSupervisorState(sourceState);
            }
            return result;
        }

        public virtual IOperationResult SetName(string xnpSession)
        {
            // Uses LegacyTcpDefaults.Timeout as the second field of the create request.
            return SetNameWithOptions(xnpSession, LegacyTcpDefaults.Timeout);
        }

        public virtual IOperationResult SetNameWithOptions(string xnpSession, uint api)
        {
            var request = new CreateSessionRequest((AsciiStringValue)xnpSession, (UInt32Value)api);
            CreateSessionResponse reply;
            var result = Transport.Request<CreateSessionResponse>(request, out reply);
            if (result.Succeeded)
            {
                // The reply token is stored so GetLinkInfo can later send it in a resume request.
                Timeout = (uint)reply.Token;
                hasSession = true;
            }
            return result;
        }

        public virtual IOperationResult GetLinkInfo()
        {
            // Sends whatever Timeout holds, which is 0 if no session was ever created or joined.
            // The reply is discarded and only the result is returned.
            var request = new ResumeSessionRequest((UInt32Value)Timeout);
            ResumeSessionResponse reply;
            return Transport.Request<ResumeSessionResponse>(request, out reply);
        }

        public virtual IOperationResult SelectLink(uint ppi)
        {
            return SelectLinkWithOptions(ppi, LegacyTcpDefaults.Timeout);
        }

        public virtual IOperationResult SelectLinkWithOptions(uint ppi, uint api)
        {
            var request = new JoinSessionRequest((UInt32Value)ppi, (UInt32Value)api);
            JoinSessionResponse reply;
            var result = Transport.Request<JoinSessionResponse>(request, out reply);
            if (result.Succeeded)
            {
                // A join stores the caller's ppi as the identifier, where a create stores the
                // token from the reply.
                Timeout = ppi;
                hasSession = true;
            }
            return result;
        }

        public virtual IOperationResult Unlink(uint ppi)
        {
            var request = new AbandonSessionRequest((UInt32Value)ppi);
            AbandonSessionResponse reply;
            var result = Transport.Request<AbandonSessionResponse>(request, out reply);
            // Cleared even when the abandon request fails, so ReconnectSession will not resume
            // afterwards. Timeout is left unchanged.
            hasSession = false;
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // The flag is set before the base call, so a re-entrant Dispose does not run the
                // base cleanup twice.
                disposed = true;
                base.Dispose(disposing);
            }
        }

        protected override IOperationResult ReconnectSession()
        {
            // The subscriptions are re-established first, so a resume is only attempted once they
            // have all succeeded.
            var result = OpenSession();
            // A resume request is sent only when hasSession is true, and it carries whatever
            // value Timeout last held. If the subscriptions fail, the result comes back without
            // any session request being made.
            if (result.Succeeded && hasSession)
            {
                result = GetLinkInfo();
            }
            return result;
        }
    }
}
