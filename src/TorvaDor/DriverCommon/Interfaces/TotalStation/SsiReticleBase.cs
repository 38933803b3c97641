using System;

using TorvaDor.DriverCommon.Interfaces;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation
{
	/// <summary>
	/// Base class of <see cref="ISsiReticle"/>. Intended for inheritance by SSI driver total stations compatibility layers.
	/// </summary>
	/// <remarks>
	/// Allows implementing the <see cref="ISsiReticle"/> interface in a synchronous fashion by overriding the abstract 
	/// methods rather than implementing the asynchronous methods <see cref="ISsiReticle"/>. 
	/// </remarks>
	/// <include file='Examples/SitesoftwareSsi_Code2005.xml' path='docs/members[@name="SsiReticle_Examples"]/SsiReticle/*'/>
	/// <seealso cref="SsiReticleBase"/>
	/// <seealso cref="AsyncHelper"/>
	public abstract class SsiReticleBase : ISsiReticle
	{
		#region Methods

		#region Implementation of ISsiReticle

		/// <seealso cref="ISsiReticle.SetReticleBrightness"/>
		public abstract void SetReticleBrightness(int level);

		/// <seealso cref="ISsiReticle.GetReticleBrightness"/>
		public abstract int GetReticleBrightness();

		/// <seealso cref="ISsiReticle.BeginSetReticleBrightness(System.Int32,System.AsyncCallback,System.Object)"/>
		public virtual IAsyncResult BeginSetReticleBrightness(int level, AsyncCallback callback,
				object state)
		{
			// The level is passed to SetReticleBrightness unchanged. Range checks are left to the
			// derived class, and their errors surface in EndSetReticleBrightness.
			return AsyncHelper.BeginMethod<int>(SetReticleBrightness, level, callback, state);
		}

		/// <summary>
		/// Works like <see cref="ISsiReticle.BeginSetReticleBrightness(System.Int32,System.AsyncCallback,System.Object)"/>, but  
		/// with a fixed state object parameter of null.
		/// </summary>
		/// <seealso cref="ISsiReticle.BeginSetReticleBrightness(System.Int32,System.AsyncCallback)"/>
		public virtual IAsyncResult BeginSetReticleBrightness(int level, AsyncCallback callback)
		{
			// Passes a null state so that an override of the three-argument overload also serves
			// this call.
			return BeginSetReticleBrightness(level, callback, null);
		}

		/// <seealso cref="ISsiReticle.EndSetReticleBrightness"/>
		public virtual void EndSetReticleBrightness(IAsyncResult asyncResult)
		{
			// Ends the set call and rethrows any exception raised by SetReticleBrightness.
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <seealso cref="ISsiReticle.BeginGetReticleBrightness(System.AsyncCallback,System.Object)"/>
		public virtual IAsyncResult BeginGetReticleBrightness(AsyncCallback callback, object state)
		{
			// The blocking GetReticleBrightness runs through AsyncHelper, and
			// EndGetReticleBrightness returns its int result.
			return AsyncHelper.BeginMethod<int>(GetReticleBrightness, callback, state);
		}

		/// <summary>
		/// Works like <see cref="ISsiReticle.BeginGetReticleBrightness(System.AsyncCallback,System.Object)"/>, but  
		/// with a fixed state object parameter of null.
		/// </summary>
		/// <seealso cref="ISsiReticle.BeginGetReticleBrightness(System.AsyncCallback)"/>
		public virtual IAsyncResult BeginGetReticleBrightness(AsyncCallback callback)
		{
			// Passes a null state so that an override of the two-argument overload also serves
			// this call.
			return BeginGetReticleBrightness(callback, null);
		}

		/// <seealso cref="ISsiReticle.EndGetReticleBrightness"/>
		public virtual int EndGetReticleBrightness(IAsyncResult asyncResult)
		{
			// Must be given the IAsyncResult from BeginGetReticleBrightness, because AsyncHelper
			// reads the int result stored in it.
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
			// A fixed value that identifies this object as the reticle feature.
			get { return InterfaceTypeTotalStation.Reticle; }
		}

		#endregion

		#endregion
	}
}
