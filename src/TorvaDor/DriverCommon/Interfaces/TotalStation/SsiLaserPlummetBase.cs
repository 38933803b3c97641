using System;

using TorvaDor.DriverCommon.Interfaces;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation
{
	/// <summary>
	/// Base class of <see cref="ISsiLaserPlummet"/>. Intended for inheritance by SSI driver total stations compatibility layers.
	/// </summary>
	/// <remarks>
	/// Allows implementing the <see cref="ISsiLaserPlummet"/> interface in a synchronous fashion by overriding the abstract 
	/// methods rather than implementing the asynchronous methods <see cref="ISsiLaserPlummet"/>. 
	/// </remarks>
	/// <include file='Examples/SitesoftwareSsi_Code2005.xml' path='docs/members[@name="SsiLaserPlummet_Examples"]/SsiLaserPlummet/*'/>
	/// <seealso cref="AsyncHelper"/>
	public abstract class SsiLaserPlummetBase : ISsiLaserPlummet
	{
		#region Methods

		#region Implementation of ISsiLaserPlummet

		/// <seealso cref="ISsiLaserPlummet.SetBrightness"/>
		public abstract void SetBrightness(int brightness);

		/// <seealso cref="ISsiLaserPlummet.GetBrightness"/>
		public abstract int GetBrightness();

		/// <seealso cref="ISsiLaserPlummet.BeginSetBrightness(System.Int32,System.AsyncCallback,System.Object)"/>
		public virtual IAsyncResult BeginSetBrightness(int brightness, AsyncCallback callback,
				object state)
		{
			// The brightness value is passed to SetBrightness unchanged. Any range check is up to
			// the derived implementation, and an out-of-range error surfaces in EndSetBrightness.
			return AsyncHelper.BeginMethod<int>(SetBrightness, brightness, callback, state);
		}

		/// <summary>
		/// Works like <see cref="ISsiLaserPlummet.BeginSetBrightness(System.Int32,System.AsyncCallback,System.Object)"/>, but  
		/// with a fixed state object parameter of null.
		/// </summary>
		/// <seealso cref="ISsiLaserPlummet.BeginSetBrightness(System.Int32,System.AsyncCallback)"/>
		public virtual IAsyncResult BeginSetBrightness(int brightness, AsyncCallback callback)
		{
			// Passes a null state so that an override of the three-argument overload also serves
			// this call.
			return BeginSetBrightness(brightness, callback, null);
		}

		/// <seealso cref="ISsiLaserPlummet.EndSetBrightness"/>
		public virtual void EndSetBrightness(IAsyncResult asyncResult)
		{
			// Ends the set call and rethrows any exception raised by SetBrightness.
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <seealso cref="ISsiLaserPlummet.BeginGetBrightness(System.AsyncCallback,System.Object)"/>
		public virtual IAsyncResult BeginGetBrightness(AsyncCallback callback, object state)
		{
			// The blocking GetBrightness runs through AsyncHelper, and EndGetBrightness returns
			// its int result.
			return AsyncHelper.BeginMethod<int>(GetBrightness, callback, state);
		}

		/// <summary>
		/// Works like <see cref="ISsiLaserPlummet.BeginGetBrightness(System.AsyncCallback,System.Object)"/>, but  
		/// with a fixed state object parameter of null.
		/// </summary>
		/// <seealso cref="ISsiLaserPlummet.BeginGetBrightness(System.AsyncCallback)"/>
		public virtual IAsyncResult BeginGetBrightness(AsyncCallback callback)
		{
			// Passes a null state so that an override of the two-argument overload also serves
			// this call.
			return BeginGetBrightness(callback, null);
		}

		/// <seealso cref="ISsiLaserPlummet.EndGetBrightness"/>
		public virtual int EndGetBrightness(IAsyncResult asyncResult)
		{
			// Must be given the IAsyncResult from BeginGetBrightness, because AsyncHelper reads
			// the int result stored in it.
			return AsyncHelper.EndMethod<int>(asyncResult);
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
			// A fixed value that identifies this object as the laser plummet feature.
			get { return InterfaceTypeTotalStation.LaserPlummet; }
		}
		#endregion

		#endregion
	}
}
