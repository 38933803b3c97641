using System;

using TorvaDor.DriverCommon.Interfaces;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.TotalStation;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation
{
	/// <summary>
	/// Base class of <see cref="ISsiIdleAngles"/>. Intended for inheritance by SSI driver total stations compatibility layers.
	/// </summary>
	/// <remarks>
	/// Allows implementing the <see cref="ISsiIdleAngles"/> interface in a synchronous fashion by overriding the abstract 
	/// methods rather than implementing the asynchronous methods <see cref="ISsiIdleAngles"/>. 
	/// Takes care of thread-safety concerns when multiple clients employ the streaming functionality.
	/// </remarks>
	/// <include file='Examples/SitesoftwareSsi_Code2005.xml' path='docs/members[@name="SsiIdleAngles_Examples"]/SsiIdleAngles/*'/>
	/// <seealso cref="SynchronizedSsiIdleAnglesBase"/>
	/// <seealso cref="AsyncHelper"/>
	public abstract class SsiIdleAnglesBase : ISsiIdleAngles
	{
		#region InstanceConstructor

		/// <summary>
		/// Intialize a new instance.
		/// </summary>
		protected SsiIdleAnglesBase()
		{
			// Starts in NotStreaming without raising StreamingStateChanged, because the field is
			// written directly rather than through the property setter.
			m_currentStreamingState = StreamingState.NotStreaming;
		}

		#endregion

		#region Events

		/// <summary>
		/// Fires if the current streaming state changed.
		/// </summary>
		public event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

		#endregion

		#region Properties

		#region Implementation of ISsiIdleAngles

		/// <seealso cref="ISsiIdleAngles.CurrentStreamingState"/>
		public StreamingState CurrentStreamingState {
			// Reads the field without a lock, so a reader on another thread may see the previous
			// state while a derived class is changing it.
			get { return m_currentStreamingState; }
			// Only derived classes can change the state. Every assignment raises
			// StreamingStateChanged, even when the new value equals the old one.
			protected set {
				// The field is stored before the event is raised, so handlers that read
				// CurrentStreamingState see the new value.
				m_currentStreamingState = value;
				// Handlers run synchronously on the thread that sets the state. An exception from
				// a handler reaches the caller of the setter after the field has already changed.
				OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
			}
		}

		#endregion

		#endregion

		#region Methods

		#region Implementation of ISsiIdleAngles

		/// <summary>
		/// Fires if a new idle angles value is available.
		/// </summary>
		public virtual event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged;

		/// <summary>
		/// Starts the asynchronous operation to get the idle angles.
		/// </summary>
		/// <param name="callback">An <see cref="AsyncCallback"/> delegate that represents the method to be invoked  
		/// when the asynchronous method call is completed.</param>
		/// <param name="state">A user-defined argument containing information to be used by the callback method. Can be null.</param>
		/// <returns>An System.IAsyncResult instance that represents the status of the asynchronous operation.</returns>
		/// <seealso cref="ISsiIdleAngles.BeginGetIdleAngles(System.AsyncCallback,System.Object)"/>
		public virtual IAsyncResult BeginGetIdleAngles(AsyncCallback callback, object state)
		{
			// The blocking GetIdleAngles runs through AsyncHelper. Its result or exception is
			// handed back by EndGetIdleAngles, not by this call.
			return AsyncHelper.BeginMethod<SphericalAngles>(GetIdleAngles, callback, state);
		}

		/// <summary>
		/// Works like <see cref="ISsiIdleAngles.BeginGetIdleAngles(System.AsyncCallback,System.Object)"/>, but  
		/// with a fixed state object parameter of null.
		/// </summary>
		/// <seealso cref="ISsiIdleAngles.BeginGetIdleAngles(System.AsyncCallback)"/>
		public virtual IAsyncResult BeginGetIdleAngles(AsyncCallback callback)
		{
			// Forwards to the virtual two-argument overload, so an override of that overload also
			// covers this one.
			return BeginGetIdleAngles(callback, null);
		}

		/// <summary>
		/// End a pending asynchronous operation to get the idle angles.
		/// </summary>
		/// <param name="asyncResult">An System.IAsyncResult instance (that represents the pending asynchronous operation) 
		/// that is the return value from <see cref="ISsiIdleAngles.BeginGetIdleAngles(System.AsyncCallback,System.Object)"/>.</param>
		/// <returns>Returns the idle angles if successful. On error a <see cref="TorvaDorException"/> is thrown.</returns>
		/// <seealso cref="ISsiIdleAngles.EndGetIdleAngles"/>
		public virtual SphericalAngles EndGetIdleAngles(IAsyncResult asyncResult)
		{
			// Must receive the IAsyncResult returned by BeginGetIdleAngles, because AsyncHelper
			// pulls the SphericalAngles result out of that same object.
			return AsyncHelper.EndMethod<SphericalAngles>(asyncResult);
		}

		/// <summary>
		/// Starts the asynchronous operation to start streaming idle angles.
		/// </summary>
		/// <param name="asyncCallback">An <see cref="AsyncCallback"/> delegate that represents the method to be invoked  
		/// when the asynchronous method call is completed.</param>
		/// <param name="state">A user-defined argument containing information to be used by the callback method. Can be null.</param>
		/// <returns>An System.IAsyncResult instance that represents the status of the asynchronous operation.</returns>
		/// <seealso cref="ISsiIdleAngles.BeginStartStreamingIdleAngles(System.AsyncCallback,System.Object)"/>
		public virtual IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback, object state)
		{
			// StartStreamingIdleAngles is the virtual method, so a derived override is what
			// actually runs asynchronously.
			return AsyncHelper.BeginMethod(StartStreamingIdleAngles, asyncCallback, state);
		}

		/// <summary>
		/// Works like <see cref="ISsiIdleAngles.BeginStartStreamingIdleAngles(System.AsyncCallback,System.Object)"/>, but  
		/// with a fixed state object parameter of null.
		/// </summary>
		/// <seealso cref="ISsiIdleAngles.BeginStartStreamingIdleAngles(System.AsyncCallback)"/>
		public virtual IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback)
		{
			// Passes a null state so that overrides of the two-argument overload apply here too.
			return BeginStartStreamingIdleAngles(asyncCallback, null);
		}

		/// <summary>
		/// End a pending asynchronous operation to start streaming idle angles.
		/// </summary>
		/// <param name="asyncResult">An System.IAsyncResult instance (that represents the pending asynchronous operation) 
		/// that is the return value from <see cref="ISsiIdleAngles.BeginStartStreamingIdleAngles(System.AsyncCallback,System.Object)"/>.</param>
		/// <seealso cref="ISsiIdleAngles.EndStartStreamingIdleAngles"/>
		public virtual void EndStartStreamingIdleAngles(IAsyncResult asyncResult)
		{
			// Any failure from StartStreamingIdleAngles surfaces here through AsyncHelper.
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <summary>
		/// Starts the asynchronous operation to stop streaming idle angles.
		/// </summary>
		/// <param name="asyncCallback">An <see cref="AsyncCallback"/> delegate that represents the method to be invoked  
		/// when the asynchronous method call is completed.</param>
		/// <param name="state">A user-defined argument containing information to be used by the callback method. Can be null.</param>
		/// <returns>An System.IAsyncResult instance that represents the status of the asynchronous operation.</returns>
		/// <seealso cref="ISsiIdleAngles.BeginStopStreamingIdleAngles(System.AsyncCallback,System.Object)"/>
		public virtual IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback, object state)
		{
			// StopStreamingIdleAngles is dispatched virtually, so a derived implementation runs
			// asynchronously here.
			return AsyncHelper.BeginMethod(StopStreamingIdleAngles, asyncCallback, state);
		}

		/// <summary>
		/// Works like <see cref="ISsiIdleAngles.BeginStopStreamingIdleAngles(System.AsyncCallback,System.Object)"/>, but  
		/// with a fixed state object parameter of null.
		/// </summary>
		/// <seealso cref="ISsiIdleAngles.BeginStopStreamingIdleAngles(System.AsyncCallback)"/>
		public virtual IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback)
		{
			// Passes a null state so that overrides of the two-argument overload apply here too.
			return BeginStopStreamingIdleAngles(asyncCallback, null);
		}

		/// <summary>
		/// End a pending asynchronous operation to stop streaming idle angles.
		/// </summary>
		/// <param name="asyncResult">An System.IAsyncResult instance (that represents the pending asynchronous operation) 
		/// that is the return value from <see cref="ISsiIdleAngles.BeginStopStreamingIdleAngles(System.AsyncCallback,System.Object)"/>.</param>
		/// <seealso cref="ISsiIdleAngles.EndStopStreamingIdleAngles"/>
		public virtual void EndStopStreamingIdleAngles(IAsyncResult asyncResult)
		{
			// Any failure from StopStreamingIdleAngles surfaces here through AsyncHelper.
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <seealso cref="ISsiIdleAngles.GetIdleAngles"/>
		public abstract SphericalAngles GetIdleAngles();

		/// <seealso cref="ISsiIdleAngles.StartStreamingIdleAngles"/>
		public abstract void StartStreamingIdleAngles();

		/// <seealso cref="ISsiIdleAngles.StopStreamingIdleAngles"/>
		public abstract void StopStreamingIdleAngles();

		#endregion

		#region MethodRaisingEventAndEventHandlers

		#region  StreamingStateChanged

		private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
		{
			// The delegate is copied into a local first, so a handler that unsubscribes on another
			// thread between the null check and the call cannot cause a NullReferenceException.
			EventHandler<StreamingStateChangedEventArgs> handler = StreamingStateChanged;
			if (handler != null) {
				handler(sender, e);
			}
		}

		#endregion

		/// <summary>
		/// Raises the <see cref="IdleAnglesChanged"/> event.
		/// </summary>
		/// <param name="sender">The instance of the class raising the event.</param>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnIdleAnglesChanged(object sender, IdleAnglesEventArgs e)
		{
			// The delegate is copied into a local for the same reason: an unsubscribe racing with
			// the null check cannot null it out. Overrides should call base to keep the event
			// firing.
			EventHandler<IdleAnglesEventArgs> handler = IdleAnglesChanged;
			if (handler != null) {
				handler(sender, e);
			}
		}

		#endregion

		#endregion

		#region ImplementationOfInterfaces
		#region Implementation of ISsiInterface

		/// <summary>
		/// Access the interface type.
		/// </summary>
		/// <seealso cref="ISsiInterface.InterfaceType"/>
		public InterfaceType InterfaceType {
			// A fixed value that tells the hosting code which feature this object implements. It
			// does not depend on the instance state.
			get { return InterfaceTypeTotalStation.IdleAngles; }
		}

		#endregion

		#endregion

		#region Fields

		#region EventFieldsAndAttributes

		#region StreamingStateChanged
		/// <summary>
		/// Holds the value behind CurrentStreamingState. Only the constructor writes it without
		/// raising the event.
		/// </summary>
		private StreamingState m_currentStreamingState;
		#endregion
		#endregion
		#endregion
	}
}
