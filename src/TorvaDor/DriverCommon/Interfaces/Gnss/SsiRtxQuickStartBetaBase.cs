using System;

using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.RtxQuickStart;

namespace TorvaDor.DriverCommon.Interfaces.Gnss
{
    /// <summary>
    /// Base implementation of <see cref="ISsiRtxQuickStartBeta"/>.
    /// </summary>
    public abstract class SsiRtxQuickStartBetaBase : ISsiRtxQuickStartBeta 
    {
        /// <summary>
        /// Needed to store the event handlers as they are added to the implementation of this interface.
        /// </summary>
        private EventHandler<RtxInitializationStateChangedEventArgs> m_RtxInitializationStateChanged;

        /// <summary>
        /// Member to back the <see cref="CurrentState"/> property.
        /// </summary>
        private RtxInitializationState m_CurrentState;
                
        /// <summary>
        /// Implementing classes must initialize the engines and determine the position of the RTX Reference Station. 
        /// </summary>
        public abstract void InitRtxReferencePosition(Coordinates coordinates);

        /// <summary>
        /// Completes the initialization. Once complete, the the RTX engine is ready to process corrections.
        /// </summary>
        public abstract void CompleteInitialization();


	    /// <summary>
	    /// Implementing classes must cancel engine initialization. Engine shall be set back to the pre-initialized state
	    /// </summary>
	    public abstract void CancelInitRtxReferencePosition();

        /// <summary>
        /// Constructor.
        /// </summary>
        protected SsiRtxQuickStartBetaBase()
        {
            // The state starts as Uninitialized without raising the event, since no handler can be
            // attached before the constructor finishes.
            CurrentState = RtxInitializationState.Uninitialized;
        }

        #region Async Pattern Versions

        /// <summary> Initiates sensor and reference position initialization. Implementing classes will initialize all sensors and based on the given reference position, calculate the reference station position.</summary>
        /// <param name="coordinates"> The user's or virtual station's coordinates.</param>
        public virtual IAsyncResult BeginInitRtxReferencePosition(Coordinates coordinates,
            AsyncCallback callback, object state)
        {
            // The synchronous InitRtxReferencePosition runs in the background through AsyncHelper,
            // so any exception it throws is expected to reach the caller at
            // EndInitRtxReferencePosition rather than here.
            return AsyncHelper.BeginMethod<Coordinates>(InitRtxReferencePosition, coordinates, callback, state);
        }

        /// <summary> Initiates sensor and reference position initialization. Implementing classes will initialize all sensors and based on the given reference position, calculate the reference station position.</summary>
        /// <param name="coordinates"> The user's or virtual station's coordinates.</param>
        public virtual IAsyncResult BeginInitRtxReferencePosition(Coordinates coordinates,
            AsyncCallback callback)
        {
            // Passing a null state object means the caller gets no client state back on the
            // returned IAsyncResult.
            return BeginInitRtxReferencePosition(coordinates,callback, null);
        }

        /// <summary> Completes InitRtxReferencePosition.</summary>
        /// <param name="asyncResult"> The result of the async operation.</param>
        public virtual void EndInitRtxReferencePosition(IAsyncResult asyncResult)
        {
            // The IAsyncResult must be the one returned by the matching
            // BeginInitRtxReferencePosition call.
            AsyncHelper.EndMethod(asyncResult);
        }    

        /// <summary> Completes Initialization.</summary>
        /// <param name="asyncCallback">The callback which is issued once the operation is complete.</param>
        /// <param name="state">The client's state.</param>
        public virtual IAsyncResult BeginCompleteInitialization(AsyncCallback asyncCallback, object state)
        {
            // CompleteInitialization runs in the background the same way as the reference position
            // step.
            return AsyncHelper.BeginMethod(CompleteInitialization, asyncCallback, state);
        }

        /// <summary> Completes Initialization.</summary>
        /// <param name="asyncCallback">The callback which is issued once the operation is complete.</param>
        public virtual IAsyncResult BeginCompleteInitialization(AsyncCallback asyncCallback)
        {
            return BeginCompleteInitialization(asyncCallback, null);
        }

        /// <summary> Completes Initialization.</summary>
        /// <param name="asyncResult">The result of the async operation.</param>
        public virtual void EndCompleteInitialization(IAsyncResult asyncResult)
        {
            // The IAsyncResult must come from BeginCompleteInitialization.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary> Cancels engine initialization. Engine shall be set back to the pre-initialized state. </summary>
        /// <param name="asyncCallback">The callback which is issued once the operation is complete.</param>
        /// <param name="state">The client's state.</param>
        public virtual IAsyncResult BeginCancelInitRtxReferencePosition(AsyncCallback asyncCallback, object state)
        {
            // Cancellation is also started in the background, so it can be requested while an
            // initialization call is still running.
            return AsyncHelper.BeginMethod(CancelInitRtxReferencePosition, asyncCallback, state);
        }

        /// <summary> Cancels engine initialization. Engine shall be set back to the pre-initialized state. </summary>
        /// <param name="asyncCallback">The callback which is issued once the operation is complete.</param>
        public virtual IAsyncResult BeginCancelInitRtxReferencePosition(AsyncCallback asyncCallback)
        {
            return BeginCancelInitRtxReferencePosition(asyncCallback, null);
        }

        /// <summary> Cancels engine initialization. Engine shall be set back to the pre-initialized state. </summary>
        /// <param name="asyncResult">The result of the async operation.</param>
        public virtual void EndCancelInitRtxReferencePosition(IAsyncResult asyncResult)
        {
            // The IAsyncResult must come from BeginCancelInitRtxReferencePosition.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        /// <summary>
        /// Implementations of this interface must issue events when the state changes.
        /// </summary>
        public virtual event EventHandler<RtxInitializationStateChangedEventArgs> RtxInitializationStateChanged
        {
            // Handlers are combined into the private delegate so OnRtxInitializationStateChanged
            // can raise it; subclasses that override this accessor must keep feeding that delegate
            // or events stop reaching subscribers.
            add { m_RtxInitializationStateChanged += value; }
            remove { m_RtxInitializationStateChanged -= value; }
        }

        /// <summary>
        /// Gets the initialization state.
        /// </summary>
        public virtual RtxInitializationState CurrentState
        {
            get { return m_CurrentState; }
            // The setter is private, so derived classes can change the state only through
            // OnRtxInitializationStateChanged, which keeps CurrentState and the raised event in
            // step.
            private set { m_CurrentState = value; }
        }

        /// <summary>
        /// Protected method to raise the event for the interface. 
        /// Implementing classes should call this when the initialization state changes.
        /// </summary>
        /// <param name="state">The new initialization state for this class.</param>
        protected virtual void OnRtxInitializationStateChanged(RtxInitializationState state)
        {
            // Update the cached state
            CurrentState = state;
            // The state is stored before handlers run, so a handler reading CurrentState sees the
            // new value. With no subscribers the event is skipped and only the state changes.
            if(m_RtxInitializationStateChanged != null)
            {
                // Handlers run on the caller's thread, which may be a background thread when
                // called from an asynchronous operation; an exception in a handler propagates to
                // the caller after the state has already changed.
                m_RtxInitializationStateChanged.Invoke(this, new RtxInitializationStateChangedEventArgs(state));
            }
        }

        /// <summary>
        /// The <see cref="InterfaceType"/> for this interface.
        /// </summary>
        public TorvaDor.InterfaceType InterfaceType { get { return InterfaceTypeGnss.RtxQuickStartBeta; } }
    }
}
