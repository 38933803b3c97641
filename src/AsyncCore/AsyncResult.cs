using System;
using System.Threading;

namespace AsyncCore
{
    /// <summary>
    /// An asynchronous result.
    /// </summary>
    /// <typeparam name="TResult">  Type of the result.</typeparam>
    internal class AsyncResultOf<TResult> : AsyncResult
    {
        /// <summary>
        /// The result.
        /// </summary>
        private TResult returnResult;

        /// <summary>
        /// Initializes a new instance of the AsyncResultOf class.
        /// </summary>
        /// <param name="callback"> The callback.</param>
        /// <param name="state">        The state.</param>
        public AsyncResultOf(AsyncCallback callback, Object state)
            : base(callback, state)
        {
        }

        /// <summary>
        /// Sets the result and marks the operation as completed.
        /// </summary>
        /// <param name="result">       The result.</param>
        /// <param name="completedSynchronously">   true to completed synchronously.</param>
        public void Complete(TResult result, bool completedSynchronously)
        {
            // The value is stored before the base marks completion, so a waiter woken by the base
            // call always sees it.
            returnResult = result;

            // Call the base functionality and mark all the other settings.
            base.Complete(null, completedSynchronously);
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <returns>
        /// The result.
        /// </returns>
        public TResult GetResult()
        {
            // If we aren't completed, wait for it to complete.
            // If there was an exception, we'll re-throw here.
            base.WaitForCompletion();

            // We have completed, and there was no error, so our result has been set.
            return this.returnResult;
        }
    }

    /// <summary>
    /// An asynchronous result without a value.
    /// </summary>
    internal class AsyncResult : IAsyncResult
    {
        /// <summary>
        /// Holds Pending, StateCompletedSynchronously or CompletedAsynchronously; it changes only
        /// through Interlocked.Exchange in Complete.
        /// </summary>
        private int _completedState; // = 0
        private const int Pending = 0;
        private const int StateCompletedSynchronously = 1;
        private const int CompletedAsynchronously = 2;
        private readonly AsyncCallback _callback;
        private readonly object _state;
        /// <summary>
        /// Created lazily by AsyncWaitHandle, so operations nobody waits on never allocate an
        /// event.
        /// </summary>
        private ManualResetEvent _waitHandle;
        private Exception _exception;

        public AsyncResult(AsyncCallback callback, Object state)
        {
            _callback = callback;
            _state = state;
        }

        public object AsyncState
        {
            get { return _state; }
        }

        public bool CompletedSynchronously
        {
            get { return _completedState == StateCompletedSynchronously; }
        }

        public bool IsCompleted
        {
            get { return _completedState != Pending; }
        }

        /// <summary>
        /// Gets the asynchronous wait handle.
        /// </summary>
        /// <value>
        /// The asynchronous wait handle.
        /// </value>
        public WaitHandle AsyncWaitHandle
        {
            get
            {
                if (_waitHandle == null)
                {
                    // The completion state is sampled before the event is built, so the event
                    // starts signalled when the work has already finished.
                    bool tempIsCompleted = IsCompleted;
                    ManualResetEvent tempWaitHandle = new ManualResetEvent(tempIsCompleted);

                    // If someone else already assigns our instance variable,
                    // then we shouldn't overwrite it.
                    var statusIsNull = Interlocked.CompareExchange(ref _waitHandle, tempWaitHandle, null) == null;

                    // The wait handle was still null, i.e. someone else hasn't
                    // already assigned the instance variable.
                    if (statusIsNull)
                    {
                        // Our wait handle now refers to tempWaitHandle.

                        // If the operation completed while we were in the middle of setting up
                        // this variable, then we have to set the event here.
                        if (!tempIsCompleted && IsCompleted)
                        {
                            // Covers a Complete that ran between the sample and the publish; it
                            // saw no handle and so could not set it.
                            _waitHandle.Set();
                        }
                    }
                    else
                    {
                        // Our wait handle was already set by another thread,
                        // so we don't need the one we created.
                        tempWaitHandle.Close();
                    }
                }

                return _waitHandle;
            }
        }

        /// <summary>
        /// May be called only once per instance; a second call throws after the exception field has
        /// already been overwritten.
        /// </summary>
        public void Complete(Exception exception, bool completedSynchronously)
        {
            // Record the exception, if any.
            _exception = exception;

            // Atomically mark this async operation as completed.
            // If the previous state was not pending, then this method
            // was called twice on the same object, which is an error.
            var statusIsPending = Interlocked.Exchange(ref _completedState,
                completedSynchronously ? StateCompletedSynchronously : CompletedAsynchronously) == Pending;

            if (!statusIsPending)
            {
                // The state was already swapped, so the first completion's state stays recorded
                // but a second exception replaces the first.
                throw new InvalidOperationException("You can set a result only once");
            }

            if (_waitHandle != null)
            {
                // If an event was allocated for this operation, set the event object.
                _waitHandle.Set();
            }

            // If the user has supplied a callback, call that function after setting the event.
            if (_callback != null)
            {
                // The callback runs on the completing thread, after waiters are released.
                _callback(this);
            }
        }

        /// <summary>
        /// If the operation is already complete, no event is created and no wait occurs.
        /// </summary>
        public void WaitForCompletion()
        {
            // If needed, wait for the operation to complete.
            if (!IsCompleted)
            {
                // The event is closed and dropped after one wait, so another thread waiting on the
                // same handle can find it disposed.
                AsyncWaitHandle.WaitOne();
                AsyncWaitHandle.Close();
                _waitHandle = null;
            }

            if (_exception != null)
            {
                // Rethrowing with throw ex resets the stack trace to this point.
                throw _exception;
            }
        }
    }
}
