using System.Collections.Generic;

namespace Messages
{
    /// <summary>
    /// Cancellation flag plus callbacks that run on Cancel. Register and Unregister are serialized
    /// with Cancel through syncRoot.
    /// </summary>
    internal class CancelToken
    {
        private readonly object syncRoot = new object();
        private readonly List<System.Action> callbacks = new List<System.Action>();

        public bool IsCanceled { get; private set; }

        public void ThrowIfCanceled()
        {
            if (this.IsCanceled)
                throw new TorvaDor.OperationCanceledException("Connection has been canceled.");
        }

        /// <summary>
        /// Only the flag is reset; registered callbacks stay and will run again on the next Cancel.
        /// </summary>
        public void ClearCancellation()
        {
            this.IsCanceled = false;
        }

        public void Cancel()
        {
            // The flag is set before callbacks run, so a callback that checks the token sees it
            // cancelled. Callbacks run under the lock from a copy of the list, so one that calls
            // Register or Unregister on this token does not disturb the enumeration.
            this.IsCanceled = true;
            lock (this.syncRoot)
            {
                foreach (System.Action action in this.callbacks.ToArray())
                    action();
            }
        }

        public void Register(System.Action callback)
        {
            lock (this.syncRoot)
                this.callbacks.Add(callback);
        }

        public void Unregister(System.Action callback)
        {
            lock (this.syncRoot)
                this.callbacks.Remove(callback);
        }
    }
}
