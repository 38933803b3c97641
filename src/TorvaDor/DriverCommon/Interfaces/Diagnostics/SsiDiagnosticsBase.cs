using System;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Diagnostics;


namespace TorvaDor.DriverCommon.Interfaces.Diagnostics
{
    /// <summary>
    /// Interface for sending set and request data from one subsystem of the device
    /// to another such as motion and power subsystems.
    /// </summary>
    public abstract class SsiDiagnosticsBase : ISsiDiagnostics
    {

        #region raw diagnostics event
        /// <summary>
        /// Backing delegate for RawMessageReceived, updated without locks in the accessors.
        /// </summary>
        private EventHandler<RawMessageArgs> m_rawMessageHandler;
        /// <summary>
        /// Triggered whenever a RAW diagnostics message is sent
        /// </summary>
        public virtual event EventHandler<RawMessageArgs> RawMessageReceived
        {
            // A compare-and-swap loop retries until no other thread changed the delegate between
            // the read and the write, so concurrent subscriptions are not lost.
            add
            {
                EventHandler<RawMessageArgs> handler;
                EventHandler<RawMessageArgs> oldHandler = m_rawMessageHandler;
                do
                {
                    handler = oldHandler;
                    EventHandler<RawMessageArgs> newHandler = (EventHandler<RawMessageArgs>)System.Delegate.Combine(handler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_rawMessageHandler, newHandler, handler);
                } while (oldHandler != handler);
            }
            // Same lock-free loop as add. Removing a handler that is not subscribed leaves the
            // delegate unchanged.
            remove
            {
                EventHandler<RawMessageArgs> handler;
                EventHandler<RawMessageArgs> oldHandler = m_rawMessageHandler;
                do
                {
                    handler = oldHandler;
                    EventHandler<RawMessageArgs> newHandler = (EventHandler<RawMessageArgs>)System.Delegate.Remove(handler, value);
                    oldHandler = System.Threading.Interlocked.CompareExchange(ref m_rawMessageHandler, newHandler, handler);
                } while (oldHandler != handler);
            }
        }
        #endregion

        /// <summary>
        /// Sends a set command to the device and returns immediately
        /// </summary>
        /// <param name="id">the device id to send the command to</param>
        /// <param name="command">the command to send to the device</param>
        /// <param name="responseId">the id to monitor for a response</param>
        public abstract void SendSetCommand(uint id, byte[] command, uint responseId);


        /// <summary>
        /// Starts an asynchronous operation of SendSetCommand.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="command"></param>
        /// <param name="responseId"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginSendSetCommand(uint id, byte[] command, uint responseId, AsyncCallback callback)
        {
            return BeginSendSetCommand(id, command, responseId, callback, null);
        }


        /// <summary>
        /// Starts an asynchronous operation of SendSetCommand.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="command"></param>
        /// <param name="responseId"></param>
        /// <param name="callback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginSendSetCommand(uint id, byte[] command, uint responseId, AsyncCallback callback, Object state)
        {
            // The arguments are captured for SendSetCommand to run through AsyncHelper. The
            // command array is passed by reference, so changing it before the call completes
            // affects what is sent.
            return AsyncHelper.BeginMethod(SendSetCommand, id, command, responseId, callback, state);
        }


        /// <summary>
        /// Ends asynchronous operation of SendSetCommand.
        /// </summary>
        /// <param name="asyncResult"></param>
        public virtual void EndSendSetCommand(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        ///  Requests a property of the device; blocking call
        /// </summary>
        /// <param name="id">the device id to send the command to</param>
        /// <param name="command">the command to send to the device</param>
        /// <param name="responseId">the id to monitor for a response</param>
        /// <returns>the response received from the device</returns>
        public abstract byte[] SendGetCommand(uint id, byte[] command, uint responseId);


        /// <summary>
        /// Starts an asynchronous operation of SendGetCommand.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="command"></param>
        /// <param name="responseId"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginSendGetCommand(uint id, byte[] command, uint responseId, AsyncCallback callback)
        {
            return BeginSendGetCommand(id, command, responseId, callback, null);
        }

        /// <summary>
        /// Starts an asynchronous operation of SendGetCommand.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="command"></param>
        /// <param name="responseId"></param>
        /// <param name="callback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginSendGetCommand(uint id, byte[] command, uint responseId, AsyncCallback callback, Object state)
        {
            // Runs the blocking SendGetCommand through AsyncHelper. EndSendGetCommand then returns
            // its response bytes.
            return AsyncHelper.BeginMethod(SendGetCommand, id, command, responseId, callback, state);
        }


        /// <summary>
        /// Ends asynchronous operation of SendGetCommand.
        /// </summary>
        /// <param name="asyncResult"></param>
        public virtual byte[] EndSendGetCommand(IAsyncResult asyncResult)
        {
            // Any exception thrown by SendGetCommand surfaces here, if AsyncHelper rethrows it.
            return AsyncHelper.EndMethod<byte[]>(asyncResult);
        }

        /// <summary>
        /// Gets the category of the SSI interface this object implements.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return InterfaceType.Diagnostics; }
        }

        #region basic implementation
        protected SsiDiagnosticsBase()
        {

        }
        #endregion
    }
}
