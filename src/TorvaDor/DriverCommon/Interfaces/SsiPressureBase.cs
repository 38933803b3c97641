using System;
using TorvaDor.Interfaces;

namespace TorvaDor.DriverCommon.Interfaces
{
	/// <summary>
	/// A base class to simplify the implementation 
	/// of the Ssi.DriverCore.Interfaces.ISsiPressure interface.
	/// </summary>
	/// <remarks>
	/// In your driver you can define a new class which is derived from this base class.
	/// </remarks>
	
	
	
	
	
	public abstract class SsiPressureBase : ISsiPressure
	{
		#region Synchronous methods
			/// <summary>
			/// See Ssi.DriverCommon.Interfaces.ISsiPressure.GetPressure().
			/// </summary>
			public abstract double GetPressure();
		#endregion

		#region Asynchronous methods
        /// <summary>
        /// The common async-begin-method for Ssi.DriverCommon.Interfaces.ISsiPressure.GetPressure() method.
        /// </summary>
		public virtual IAsyncResult BeginGetPressure(AsyncCallback callback, Object state)
		{
			// Runs the abstract GetPressure through AsyncHelper; the derived class writes only the
			// synchronous reading.
			return AsyncHelper.BeginMethod(this.GetPressure, callback, state);
		}
        /// <summary>
        /// The common async-begin-method for Ssi.DriverCommon.Interfaces.ISsiPressure.GetPressure() method.
        /// </summary>
		public virtual IAsyncResult BeginGetPressure(AsyncCallback callback)
		{
			// Forwards with a null state, so overriding the three-argument overload covers both
			// entry points.
			return this.BeginGetPressure(callback, null);
		}
        /// <summary>
        /// The common async-end-method for Ssi.DriverCommon.Interfaces.ISsiPressure.GetPressure() method.
        /// </summary>
		public virtual double EndGetPressure(IAsyncResult asyncResult)
		{
			// Type argument must match GetPressure's double return for the stored result to come
			// back as the right type.
			return AsyncHelper.EndMethod<double>(asyncResult);
		}

		#endregion

        /// <summary>
        /// See Ssi.DriverCommon.Interfaces.ISsiPressure.InterfaceType.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                // Fixed tag for the pressure interface, not overridable by derived classes.
                return TorvaDor.Interfaces.InterfaceType.Pressure;
            }
        }

	};

}
