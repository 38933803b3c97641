using TorvaDor.Interfaces.FirmwareUpdate;
using System;
using System.Runtime.CompilerServices;

namespace TorvaDor.DriverCommon.Interfaces
{
	/// <summary>
	/// A base class to simplify the implementation 
	/// of the Ssi.DriverCore.Interfaces.ISsiFirmwareUpdate interface.
	/// </summary>
	/// <remarks>
	/// In your driver you can define a new class which is derived from this base class.
	/// </remarks>
	
	
	
	
	
	public abstract class SsiFirmwareUpdateBaseBeta : ISsiFirmwareUpdateBeta
	{
		/// <summary>
		/// Backing field for the Progress event; it is only ever replaced as a whole by the add and
		/// remove accessors below, never changed in place.
		/// </summary>
		private EventHandler<ProgressEventArgs> _progress;

            #region Synchronous methods
            /// <summary>
            /// See Ssi.DriverCommon.Interfaces.ISsiFirmwareUpdate.FirmwareUpdate().
            /// </summary>
            public abstract void FirmwareUpdate(string firmwareFile);

            /// <summary>
            /// See Ssi.DriverCommon.Interfaces.ISsiFirmwareUpdate.CancelFirmwareUpdate().
            /// </summary>
            public abstract void CancelFirmwareUpdate();
            #endregion

		/// <summary>
        /// See Ssi.DriverCommon.Interfaces.ISsiFirmwareUpdate.Progress.
        /// </summary>
		public virtual event EventHandler<ProgressEventArgs> Progress
		{
			add
			{
				EventHandler<ProgressEventArgs> handler, originalValue;
				originalValue = _progress;
				// Lock-free add: build a new combined delegate from a snapshot and publish it only
				// if no other thread has replaced the field meanwhile; otherwise retry with the
				// value that won.
				do
				{
					handler = originalValue;
					var newValue = (EventHandler<ProgressEventArgs>)Delegate.Combine(handler, value);
					// CompareExchange returns the value it found, so equality with the snapshot
					// means the swap happened and the loop ends.
					originalValue = System.Threading.Interlocked.CompareExchange(ref _progress, newValue, handler);
				} while (originalValue != handler);
			}
			remove
			{
				EventHandler<ProgressEventArgs> handler, originalValue;
				originalValue = _progress;
				// Same retry loop as add; removing a handler that was never added leaves the list
				// unchanged, and removing the last one stores null.
				do
				{
					handler = originalValue;
					var newValue = (EventHandler<ProgressEventArgs>)Delegate.Remove(handler, value);
					originalValue = System.Threading.Interlocked.CompareExchange(ref _progress, newValue, handler);
				} while (originalValue != handler);
			}
		}

        /// <summary>
        /// See Ssi.DriverCommon.Interfaces.ISsiFirmwareUpdate.InterfaceType.
        /// </summary>
        public InterfaceType InterfaceType
        {
            // Fixed tag reporting which sensor interface this object implements; derived classes
            // cannot change it.
            get
            {
                return TorvaDor.Interfaces.InterfaceType.FirmwareUpdate;
            }
        }

		/// <summary>
        /// This virtual method raises the Ssi.DriverCommon.Interfaces.ISsiFirmwareUpdate.Progress event.
        /// </summary>
        /// <param name="e">The event args describing this event.</param>
		/// <remarks>
		/// Whenever you define a new event in an interface you should
		/// also provide a virtual method like this one which
		/// triggers the event.
		/// By convention we use the same name for the event and
		/// the virtual event trigger with a leading 'On', that is 
		/// 'Ssi.DriverCommon.Interfaces.ISsiFirmwareUpdate.Progress' and 'OnProgress()'.
		/// </remarks>
        protected virtual void OnProgress(ProgressEventArgs e)
        {
            // Copy to a local first so a concurrent remove that sets the field to null cannot
            // cause a null call between the check and the invoke.
            var handler = _progress;
            // Handlers run on the thread that raises progress, which for the async wrappers may
            // not be the caller's thread.
            if (handler != null) handler(this, e);
        }

		#region Asynchronous methods
        /// <summary>
        /// The common async-begin-method for Ssi.DriverCommon.Interfaces.ISsiFirmwareUpdate.FirmwareUpdate() method.
        /// </summary>
		public virtual IAsyncResult BeginFirmwareUpdate(string firmwareFile, AsyncCallback callback)
		{
			// The two-argument overload only forwards with a null state, so overriding the
			// three-argument one changes both.
			return this.BeginFirmwareUpdate(firmwareFile, callback, null);
		}
        /// <summary>
        /// The async-begin-method for Ssi.DriverCommon.Interfaces.ISsiFirmwareUpdate.FirmwareUpdate() method.
        /// </summary>
		public virtual IAsyncResult BeginFirmwareUpdate(string firmwareFile, AsyncCallback callback, Object state)
		{
			// The update runs through AsyncHelper; any exception from FirmwareUpdate is expected
			// to reach the caller through EndFirmwareUpdate.
			return AsyncHelper.BeginMethod(this.FirmwareUpdate, firmwareFile, callback, state);
		}
        /// <summary>
        /// The async-end-method for Ssi.DriverCommon.Interfaces.ISsiFirmwareUpdate.FirmwareUpdate() method.
        /// </summary>
		public virtual void EndFirmwareUpdate(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

        /// <summary>
        /// The async-begin-method for Ssi.DriverCommon.Interfaces.ISsiFirmwareUpdate.CancelFirmwareUpdate() method.
        /// </summary>
		public virtual IAsyncResult BeginCancelFirmwareUpdate(AsyncCallback callback, Object state)
		{
			// Cancelling goes through its own async call, so it can be started while a
			// FirmwareUpdate begun asynchronously is still running.
			return AsyncHelper.BeginMethod(this.CancelFirmwareUpdate, callback, state);
		}
        /// <summary>
        /// The common async-begin-method for Ssi.DriverCommon.Interfaces.ISsiFirmwareUpdate.CancelFirmwareUpdate() method.
        /// </summary>
		public virtual IAsyncResult BeginCancelFirmwareUpdate(AsyncCallback callback)
		{
			return this.BeginCancelFirmwareUpdate(callback, null);
		}
        /// <summary>
        /// The async-end-method for Ssi.DriverCommon.Interfaces.ISsiFirmwareUpdate.CancelFirmwareUpdate() method.
        /// </summary>
		public virtual void EndCancelFirmwareUpdate(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		#endregion
	};

}
