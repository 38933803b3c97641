using System;

using TorvaDor.DriverCommon.Interfaces;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation
{
	/// <summary>
	/// Base class of <see cref="ISsiServoFocus"/>. Intended for inheritance by SSI driver total stations compatibility layers.
	/// </summary>
	/// <remarks>
	/// Allows implementing the <see cref="ISsiServoFocus"/> interface in a synchronous fashion by overriding the abstract 
	/// methods rather than implementing the asynchronous methods <see cref="ISsiServoFocus"/>. 
	/// </remarks>
	/// <include file='Examples/SitesoftwareSsi_Code2005.xml' path='docs/members[@name="SsiServoFocus_Examples"]/SsiServoFocus/*'/>
	/// <seealso cref="AsyncHelper"/>
	public abstract class SsiServoFocusBase : ISsiServoFocus
	{
		#region Methods

		#region Implementation of ISsiServoFocus

		/// <seealso cref="ISsiServoFocus.SetFocusDistance"/>
		public abstract void SetFocusDistance(double slopeDistance);

		/// <seealso cref="ISsiServoFocus.BeginSetFocusDistance(System.Double,System.AsyncCallback,System.Object)"/>
		public virtual IAsyncResult BeginSetFocusDistance(double slopeDistance, 
				AsyncCallback asyncCallback, object state)
		{
			// The slope distance is passed to SetFocusDistance unchanged. Validation of zero,
			// negative or NaN values is left to the derived class.
			return AsyncHelper.BeginMethod<double>(SetFocusDistance, slopeDistance, asyncCallback, state);
		}

		/// <summary>
		/// Works like <see cref="ISsiServoFocus.BeginSetFocusDistance(System.Double,System.AsyncCallback,System.Object)"/>, but  
		/// with a fixed state object parameter of null.
		/// </summary>
		/// <seealso cref="ISsiServoFocus.BeginSetFocusDistance(System.Double,System.AsyncCallback)"/>
		public virtual IAsyncResult BeginSetFocusDistance(double slopeDistance, 
				AsyncCallback callback)
		{
			// Passes a null state so that an override of the three-argument overload also serves
			// this call.
			return BeginSetFocusDistance(slopeDistance, callback, null);
		}

		/// <seealso cref="ISsiServoFocus.EndSetFocusDistance"/>
		public virtual void EndSetFocusDistance(IAsyncResult asyncResult)
		{
			// Ends the focus call and rethrows any exception raised by SetFocusDistance.
			AsyncHelper.EndMethod(asyncResult);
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
			// A fixed value that identifies this object as the servo focus feature.
			get { return InterfaceTypeTotalStation.ServoFocus; }
		}
		#endregion

		#endregion
	}
}
