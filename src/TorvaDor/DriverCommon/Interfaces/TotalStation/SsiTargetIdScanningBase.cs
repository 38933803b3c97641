using System;

using TorvaDor.DriverCommon.Interfaces;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation
{
	/// <summary>
	/// Base class of <see cref="ISsiTargetIdScanning"/>. Intended for inheritance by SSI driver total stations compatibility layers.
	/// </summary>
	/// <remarks>
	/// Allows implementing the <see cref="ISsiTargetIdScanning"/> interface in a synchronous fashion by overriding the abstract 
	/// methods rather than implementing the asynchronous methods <see cref="ISsiTargetIdScanning"/>. 
	/// </remarks>
	/// <include file='Examples/SitesoftwareSsi_Code2005.xml' path='docs/members[@name="SsiTargetIdScanning_Examples"]/SsiTargetIdScanning/*'/>
	/// <seealso cref="AsyncHelper"/>
	public abstract class SsiTargetIdScanningBase : ISsiTargetIdScanning
	{
		#region Methods

		#region Implementation of ISsiTargetIdScanning

		/// <seealso cref="ISsiTargetIdScanning.BeginScanTargetId(System.AsyncCallback,System.Object)"/>
		public virtual IAsyncResult BeginScanTargetId(AsyncCallback callback, object state)
		{
			// ScanTargetId runs through AsyncHelper. The scanned id, or any exception, comes back
			// from EndScanTargetId.
			return AsyncHelper.BeginMethod<int>(ScanTargetId, callback, state);
		}

		/// <summary>
		/// Works like <see cref="ISsiTargetIdScanning.BeginScanTargetId(System.AsyncCallback,System.Object)"/>, but  
		/// with a fixed state object parameter of null.
		/// </summary>
		/// <seealso cref="ISsiTargetIdScanning.BeginScanTargetId(System.AsyncCallback)"/>
		public virtual IAsyncResult BeginScanTargetId(AsyncCallback callback)
		{
			// Passes a null state so that an override of the two-argument overload also serves
			// this call.
			return BeginScanTargetId(callback, null);
		}

		/// <seealso cref="ISsiTargetIdScanning.EndScanTargetId"/>
		public virtual int EndScanTargetId(IAsyncResult asyncResult)
		{
			// Must be given the IAsyncResult returned by BeginScanTargetId, because AsyncHelper
			// reads the int result stored in it.
			return AsyncHelper.EndMethod<int>(asyncResult);
		}

		/// <seealso cref="ISsiTargetIdScanning.ScanTargetId"/>
		public abstract int ScanTargetId();

		#endregion
		#endregion

		#region ImplementationOfInterfaces

		#region Implementation of ISsiInterface

		/// <summary>
		/// Access the interface type.
		/// </summary>
		/// <seealso cref="ISsiInterface.InterfaceType"/>
		public InterfaceType InterfaceType {
			// A fixed value that identifies this object as the target id scanning feature.
			get { return InterfaceTypeTotalStation.TargetIdScanning; }
		}
		#endregion
		#endregion
	}
}
