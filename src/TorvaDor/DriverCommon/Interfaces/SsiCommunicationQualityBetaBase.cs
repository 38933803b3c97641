namespace TorvaDor.DriverCommon.Interfaces
{
    using System;
    using System.Threading;
    using TorvaDor;
    using TorvaDor.Interfaces.CommunicationQuality;

    /// <summary>
    /// Represents the base class for all SSi Beta communication quality interfaces.
    /// </summary>
    public abstract class SsiCommunicationQualityBetaBase : ISsiCommunicationQualityBeta
    {
        /// <summary>
        /// The link quality changed event.
        /// </summary>
        private EventHandler<LinkQualityChangedEventArgs> linkQualityChanged;

        /// <summary>
        /// Gets the interface type. 
        /// This value must be constant after construction.
        /// </summary>
        /// <value> 
        /// The interface type. 
        /// </value>
        public InterfaceType InterfaceType
        {
            get
            {
                // The value is fixed, so it stays constant after construction as the interface
                // contract requires; derived classes cannot override it because the property is
                // not virtual.
                return TorvaDor.Interfaces.InterfaceType.CommunicationQuality;
            }
        }

        /// <summary>
        /// Checks the communication quality of the radio.
        /// </summary>
        /// <param name="timeout">
        /// The timeout.
        /// </param>
        public abstract void CheckCommunicationQuality(double timeout);
        
        /// <summary>
        /// Signals the beginning of an asynchronous operation.
        /// Executes an instance of <see cref="CheckCommunicationQuality(double)" /> asynchronously.
        /// </summary>
        /// <param name="timeout">
        /// The timeout.
        /// </param>
        /// <param name="callback">
        /// The callback.
        /// </param>
        /// <param name="state">
        /// The state.
        /// </param>
        /// <returns>
        /// An <see cref="System.IAsyncResult"/> instance to identify this task.
        /// </returns>
        public virtual IAsyncResult BeginCheckCommunicationQuality(double timeout, AsyncCallback callback, object state)
        {
            // The synchronous abstract method does the work, so a derived class only has to
            // implement CheckCommunicationQuality to get the asynchronous pair as well.
            return AsyncHelper.BeginMethod<double>(this.CheckCommunicationQuality, timeout, callback, state);
        }

        /// <summary>
        /// Signals the beginning of an asynchronous operation.
        /// Executes an instance of <see cref="CheckCommunicationQuality(double)" /> asynchronously.
        /// </summary>
        /// <param name="timeout">
        /// The time out.
        /// </param>
        /// <param name="callback">
        /// The callback.
        /// </param>
        /// <returns>
        /// An <see cref="System.IAsyncResult" /> instance to identify this task.</returns>
        public virtual IAsyncResult BeginCheckCommunicationQuality(double timeout, AsyncCallback callback)
        {
            // Delegates to the three-argument overload, so an override of that overload also
            // changes this one.
            return this.BeginCheckCommunicationQuality(timeout, callback, null);
        }

        /// <summary>
        /// Completes an asynchronous operation for an instance of <see cref="CheckCommunicationQuality(double)" />
        /// </summary>
        /// <param name="asyncResult">
        /// The asynchronous result.
        /// </param>
        public virtual void EndCheckCommunicationQuality(IAsyncResult asyncResult)
        {
            // Must receive the IAsyncResult returned by the matching Begin call.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Occurs when the link quality changed.
        /// </summary>
        public virtual event EventHandler<LinkQualityChangedEventArgs> LinkQualityChanged
        {
            add
            {
                EventHandler<LinkQualityChangedEventArgs> handler;
                // Lock-free subscription: read the current delegate, build a combined one, and
                // publish it only if no other thread replaced the field meanwhile.
                EventHandler<LinkQualityChangedEventArgs> currentHandler = this.linkQualityChanged;
                do
                {
                    handler = currentHandler;
                    EventHandler<LinkQualityChangedEventArgs> combined = (EventHandler<LinkQualityChangedEventArgs>)Delegate.Combine(handler, value);
                    // CompareExchange returns the field's value before the swap; if it differs
                    // from the snapshot, another thread changed the list, so the loop retries with
                    // the newer value.
                    currentHandler = Interlocked.CompareExchange(ref this.linkQualityChanged, combined, handler);
                }
                while (currentHandler != handler);
            }

            remove
            {
                EventHandler<LinkQualityChangedEventArgs> handler;
                EventHandler<LinkQualityChangedEventArgs> currentHandler = this.linkQualityChanged;
                do
                {
                    handler = currentHandler;
                    // Delegate.Remove returns the list unchanged when the handler was never added,
                    // and null when the last handler is removed.
                    EventHandler<LinkQualityChangedEventArgs> removed = (EventHandler<LinkQualityChangedEventArgs>)Delegate.Remove(handler, value);
                    // Same retry rule as add, so concurrent add and remove calls never lose a
                    // handler.
                    currentHandler = Interlocked.CompareExchange(ref this.linkQualityChanged, removed, handler);
                }
                while (currentHandler != handler);
            }
        }

        /// <summary>
        /// Raises the <see cref="LinkQualityChanged" /> event.
        /// </summary>
        /// <param name="eventArgs">
        /// The <see cref="LinkQualityChangedEventArgs"/> instance containing the event data.
        /// </param>
        protected void OnLinkQualityChanged(LinkQualityChangedEventArgs eventArgs)
        {
            EventHandler<LinkQualityChangedEventArgs> handler = this.linkQualityChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
