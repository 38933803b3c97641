using System;
using System.Collections.Generic;

namespace TorvaDor.Driver.XNPCommon
{
    /// <summary>
    /// Handles the progress of a task and allows requesting a cancelation.
    /// </summary>
    internal class ProgressCallback
    {
        /// <summary>
        /// The lock guards only the delegate list. The cancel flag is written outside it.
        /// </summary>
        private readonly object lockObj = new object();
        private readonly List<Action> cancelDelegates = new List<Action>();

        /// <summary>
        /// Gets if the corresponding task is requested to be canceled.
        /// </summary>
        public bool IsCancelationRequested { get; private set; }

        /// <summary>
        /// Throws <see cref="OperationCanceledException" /> if a cancelation was requested.
        /// </summary>
        /// <exception cref="OperationCanceledException">
        /// If process was canceled by the user.
        /// </exception>
        public void ThrowIfCanceled()
        {
            if (IsCancelationRequested)
            {
                throw new OperationCanceledException("Connection has been canceled.");
            }
        }

        /// <summary>
        /// Resets cancelation.
        /// </summary>
        public void Reset()
        {
            // Only the flag is cleared. Registered delegates stay and will run again on the next
            // cancel request.
            IsCancelationRequested = false;
        }

        /// <summary>
        /// Sets <see cref="IsCancelationRequested" /> to true and invokes all delegates registered through
        /// <see cref="AddCancelDelegate" />.
        /// </summary>
        public void RequestCancelation()
        {
            // The flag is set before any delegate runs, so a task polling ThrowIfCanceled sees the
            // request even while the delegates are still executing.
            IsCancelationRequested = true;

            lock (lockObj)
            {
                // Delegates run while the lock is held. A delegate that adds or removes a delegate
                // changes the list during this loop, which makes the enumeration throw
                // InvalidOperationException. A delegate that throws stops the remaining ones from
                // running.
                foreach (var cancelDelegate in cancelDelegates)
                {
                    cancelDelegate();
                }
            }
        }

        /// <summary>
        /// Adds a delegate to the list of cancel delegates.
        /// </summary>
        /// <param name="action">
        /// The delegate to call to cancel the operation.
        /// </param>
        public void AddCancelDelegate(Action action)
        {
            // Duplicates are allowed. The same action added twice runs twice, and each Remove call
            // takes out one occurrence.
            lock (lockObj)
            {
                cancelDelegates.Add(action);
            }
        }

        /// <summary>
        /// Removes a delegate from the list of cancel delegates.
        /// </summary>
        /// <param name="action">
        /// The delegate to remove.
        /// </param>
        public void RemoveCancelDelegate(Action action)
        {
            lock (lockObj)
            {
                cancelDelegates.Remove(action);
            }
        }
    }
}
