using System;
using TorvaDor.Interfaces;

namespace TorvaDor.DriverCommon.Interfaces
{
	/// <summary>
	/// A base class to simplify the implementation 
	/// of the Ssi.DriverCore.Interfaces.ISsiTemperature interface.
	/// </summary>
	/// <remarks>
	/// In your driver you can define a new class which is derived from this base class.
	/// </remarks>
	
	
	
	
	
	public abstract class SsiTemperatureBase : ISsiTemperature
	{
		#region Synchronous methods
			/// <summary>
			/// See Ssi.DriverCommon.Interfaces.ISsiTemperature.GetTemperature().
			/// </summary>
			public abstract double GetTemperature();
		#endregion

		#region Asynchronous methods
        /// <summary>
        /// The common async-begin-method for Ssi.DriverCommon.Interfaces.ISsiTemperature.GetTemperature() method.
        /// </summary>
		public virtual IAsyncResult BeginGetTemperature(AsyncCallback callback, Object state)
		{
			// Runs the abstract GetTemperature through AsyncHelper; derived classes write only the
			// synchronous reading.
			return AsyncHelper.BeginMethod(this.GetTemperature, callback, state);
		}
        /// <summary>
        /// The common async-begin-method for Ssi.DriverCommon.Interfaces.ISsiTemperature.GetTemperature() method.
        /// </summary>
		public virtual IAsyncResult BeginGetTemperature(AsyncCallback callback)
		{
			// Forwards with a null state, so one override covers both overloads.
			return this.BeginGetTemperature(callback, null);
		}
        /// <summary>
        /// The common async-end-method for Ssi.DriverCommon.Interfaces.ISsiTemperature.GetTemperature() method.
        /// </summary>
		public virtual double EndGetTemperature(IAsyncResult asyncResult)
		{
			// Type argument must match GetTemperature's double return.
			return AsyncHelper.EndMethod<double>(asyncResult);
		}

		#endregion

        /// <summary>
        /// See Ssi.DriverCommon.Interfaces.ISsiTemperature.InterfaceType.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                // Fixed tag for the temperature interface.
                return TorvaDor.Interfaces.InterfaceType.Temperature;
            }
        }

	};

}
