using System.Threading;

using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation
{
	/// <summary>
	/// Alternative base class of <see cref="ISsiIdleAngles"/>.
	/// </summary>
	/// <remarks>
	/// Allows implementing the <see cref="ISsiIdleAngles"/> interface only in a synchronous fashion.
	/// </remarks>
	public abstract class SynchronizedSsiIdleAnglesBase : SsiIdleAnglesBase
	{
		#region Methods

		#region Implementation of ISsiIdleAngles

		/// <seealso cref="ISsiIdleAngles.BeginGetIdleAngles"/>
		public sealed override System.IAsyncResult BeginGetIdleAngles(System.AsyncCallback callback, object state)
		{
			return base.BeginGetIdleAngles(callback, state);
		}

		/// <seealso cref="ISsiIdleAngles.BeginStopStreamingIdleAngles(System.AsyncCallback,System.Object)"/>
		public sealed override System.IAsyncResult BeginStopStreamingIdleAngles(System.AsyncCallback asyncCallback, object state)
		{
			return base.BeginStopStreamingIdleAngles(asyncCallback, state);
		}

		/// <seealso cref="ISsiIdleAngles.EndGetIdleAngles"/>
		public sealed override TorvaDor.SphericalAngles EndGetIdleAngles(System.IAsyncResult asyncResult)
		{
		    return base.EndGetIdleAngles(asyncResult);
		}

		/// <seealso cref="ISsiIdleAngles.EndStartStreamingIdleAngles"/>
		public sealed override void EndStartStreamingIdleAngles(System.IAsyncResult asyncResult)
		{
		    base.EndStartStreamingIdleAngles(asyncResult);
		}

		/// <seealso cref="ISsiIdleAngles.EndStopStreamingIdleAngles"/>
		public sealed override void EndStopStreamingIdleAngles(System.IAsyncResult asyncResult)
		{
		    base.EndStopStreamingIdleAngles(asyncResult);
		}

		/// <seealso cref="ISsiIdleAngles.BeginStartStreamingIdleAngles(System.AsyncCallback,System.Object)"/>
		public sealed override System.IAsyncResult BeginStartStreamingIdleAngles(System.AsyncCallback asyncCallback, object state)
		{
			// A later start replaces the event, so the one left by an earlier start is closed
			// first to release its handle.
			if (m_mreStopStreamingDone != null) {
				m_mreStopStreamingDone.Close();
			}
		    // The new event starts unsignaled, so StopStreamingIdleAngles blocks until the
		    // StartStreamingIdleAngles that is about to be queued has finished.
		    m_mreStopStreamingDone = new ManualResetEvent(false);
		    // The event must be in place before base queues the start, otherwise a stop could
		    // arrive without anything to wait for.
		    return base.BeginStartStreamingIdleAngles(asyncCallback, state);
		}

		/// <seealso cref="ISsiIdleAngles.GetIdleAngles"/>
		public sealed override SphericalAngles GetIdleAngles()
		{
			return GetIdleAnglesSynchronized();
		}

		/// <seealso cref="ISsiIdleAngles.StartStreamingIdleAngles"/>
		public sealed override void StartStreamingIdleAngles()
		{
			// Covers a direct synchronous call that bypassed BeginStartStreamingIdleAngles, so
			// that the finally block always has an event to signal.
			if (m_mreStopStreamingDone == null) {
				m_mreStopStreamingDone = new ManualResetEvent(false);
			}
			try {
				StartStreamingIdleAnglesSynchronized();
			}
			finally {
				// The event is signaled even when the start throws, so a waiting
				// StopStreamingIdleAngles is never left blocked.
				m_mreStopStreamingDone.Set();
			}
		}

		/// <seealso cref="ISsiIdleAngles.StopStreamingIdleAngles"/>
		public sealed override void StopStreamingIdleAngles()
		{
			if (m_mreStopStreamingDone != null) {
				// Blocks until the streaming start has returned, so the stop never overtakes an
				// unfinished start.
				m_mreStopStreamingDone.WaitOne();
				m_mreStopStreamingDone.Close();
				// Cleared so that a second stop does not wait on a closed handle.
				m_mreStopStreamingDone = null;
			}
			// Runs even when no start was recorded.
			StopStreamingIdleAnglesSynchronized();
		}
		#endregion

		#region MethodRaisingEventAndEventHandlers

		/// <summary>
		/// Raises the <see cref="SsiIdleAnglesBase.IdleAnglesChanged"/> event.
		/// </summary>
		protected sealed override void OnIdleAnglesChanged(object sender, IdleAnglesEventArgs e)
		{
			// Sealed so that derived classes raise the event through this path and cannot replace
			// how it is raised.
			base.OnIdleAnglesChanged(sender, e);
		}
		#endregion

		#region SynchronousMethods

		/// <summary>
		/// Make <see cref="ISsiIdleAngles.GetIdleAngles"/> available for synchronous invocation.
		/// </summary>
		/// <seealso cref="ISsiIdleAngles.GetIdleAngles"/>
		protected abstract TorvaDor.SphericalAngles GetIdleAnglesSynchronized();

		/// <summary>
		/// Make <see cref="ISsiIdleAngles.StartStreamingIdleAngles"/> available for synchronous invocation.
		/// </summary>
		/// <seealso cref="ISsiIdleAngles.StartStreamingIdleAngles"/>
		protected abstract void StartStreamingIdleAnglesSynchronized();

		/// <summary>
		/// Make <see cref="ISsiIdleAngles.StopStreamingIdleAngles"/> available for synchronous invocation.
		/// </summary>
		/// <remarks>
		/// This method will be called from a thread that runs independently of the thread the 
		/// <see cref="StartStreamingIdleAnglesSynchronized"/> method runs on.
		/// </remarks>
		/// <seealso cref="ISsiIdleAngles.StopStreamingIdleAngles"/>
		protected abstract void StopStreamingIdleAnglesSynchronized();
		#endregion
		#endregion
		#region FieldsAndAttribues
		/// <summary>
		/// Signaled when a streaming start returns. It is null when there is no start to wait for.
		/// </summary>
		private ManualResetEvent m_mreStopStreamingDone;
		#endregion
	}
}
