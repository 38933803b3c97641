using System;
using System.Collections.Generic;
using System.Linq;

using TorvaDor.DriverCommon.Interfaces;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation
{
	/// <summary>
	/// Base class of <see cref="ISsiTrackLight"/>. Intended for inheritance by SSI driver total stations compatibility layers.
	/// </summary>
	/// <remarks>
	/// Allows implementing the <see cref="ISsiTrackLight"/> interface in a synchronous fashion by overriding the abstract 
	/// methods rather than implementing the asynchronous methods <see cref="ISsiTrackLight"/>. 
	/// </remarks>
	/// <include file='Examples/SitesoftwareSsi_Code2005.xml' path='docs/members[@name="SsiTrackLight_Examples"]/SsiTrackLight/*'/>
	/// <seealso cref="AsyncHelper"/>
	public abstract class SsiTrackLightBase : ISsiTrackLight
	{
		#region Methods

		#region Implementation of ISsiTrackLight

		/// <seealso cref="ISsiTrackLight.IsSupported"/>
		public virtual bool IsSupported(TrackLightState state)
		{
			// ListSupportedTrackLightStates is called on every check, so any device query it makes
			// is repeated each time. An empty list makes every state unsupported.
			return ListSupportedTrackLightStates().Contains(state);
		}

		/// <seealso cref="ISsiTrackLight.ListSupportedTrackLightStates"/>
		public abstract IEnumerable<TrackLightState> ListSupportedTrackLightStates();

		/// <seealso cref="ISsiTrackLight.BeginGetTrackLightState(System.AsyncCallback,System.Object)"/>
		public virtual IAsyncResult BeginGetTrackLightState(AsyncCallback callback, object state)
		{
			// The blocking GetTrackLightState runs through AsyncHelper, and EndGetTrackLightState
			// returns the resulting state.
			return AsyncHelper.BeginMethod<TrackLightState>(GetTrackLightState, callback, state);
		}

		/// <summary>
		/// Works like <see cref="ISsiTrackLight.BeginGetTrackLightState(System.AsyncCallback,System.Object)"/>, but  
		/// with a fixed state object parameter of null.
		/// </summary>
		/// <seealso cref="ISsiTrackLight.BeginGetTrackLightState(System.AsyncCallback)"/>
		public virtual IAsyncResult BeginGetTrackLightState(AsyncCallback callback)
		{
			// Passes a null state so that an override of the two-argument overload also serves
			// this call.
			return BeginGetTrackLightState(callback, null);
		}

		/// <seealso cref="ISsiTrackLight.EndGetTrackLightState"/>
		public virtual TrackLightState EndGetTrackLightState(IAsyncResult asyncResult)
		{
			// Must be given the IAsyncResult from BeginGetTrackLightState, because AsyncHelper
			// reads the TrackLightState result stored in it.
			return AsyncHelper.EndMethod<TrackLightState>(asyncResult);
		}

		/// <seealso cref="ISsiTrackLight.BeginSetTrackLightState(TrackLightState,System.AsyncCallback,System.Object)"/>
		public virtual IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback, object state)
		{
			// The requested state is not checked against IsSupported here. Rejecting an
			// unsupported state is left to SetTrackLightState.
			return AsyncHelper.BeginMethod<TrackLightState>(SetTrackLightState, trackLightState, callback, state);
		}

		/// <summary>
		/// Works like <see cref="ISsiTrackLight.BeginSetTrackLightState(TrackLightState,System.AsyncCallback,System.Object)"/>, but  
		/// with a fixed state object parameter of null.
		/// </summary>
		/// <seealso cref="ISsiTrackLight.BeginSetTrackLightState(TrackLightState,System.AsyncCallback)"/>
		public virtual IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback)
		{
			// Passes a null state so that an override of the three-argument overload also serves
			// this call.
			return BeginSetTrackLightState(trackLightState, callback, null);
		}
		
		/// <seealso cref="ISsiTrackLight.EndSetTrackLightState"/>
		public virtual void EndSetTrackLightState(IAsyncResult asyncResult)
		{
			// Ends the set call and rethrows any exception raised by SetTrackLightState.
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <seealso cref="ISsiTrackLight.GetTrackLightState"/>
		public abstract TrackLightState GetTrackLightState();

		/// <seealso cref="ISsiTrackLight.SetTrackLightState"/>
		public abstract void SetTrackLightState(TrackLightState state);

		#endregion
		#endregion

		#region ImplementationOfInterfaces

		#region Implementation of ISsiInterface

		/// <summary>
		/// Access the interface type.
		/// </summary>
		/// <seealso cref="ISsiInterface.InterfaceType"/>
		public InterfaceType InterfaceType {
			// A fixed value that identifies this object as the track light feature.
			get { return InterfaceTypeTotalStation.TrackLight; }
		}
		#endregion

		#endregion
	}
}
