using System;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.SensorName;

namespace TorvaDor.DriverCommon.Interfaces
{
	/// <summary>
	/// A base class to simplify the implementation 
	/// of the Ssi.DriverCore.Interfaces.ISsiSensorName interface.
	/// </summary>
	/// <remarks>
	/// In your driver you can define a new class which is derived from this base class.
	/// </remarks>
	
	
	
	
	
	public abstract class SsiSensorNameBase : ISsiSensorName
	{
		#region Synchronous methods
		/// <summary>
		/// See Ssi.DriverCommon.Interfaces.ISsiSensorName.SetSensorName().
		/// </summary>
		public abstract void SetSensorName(string sensorName);
		/// <summary>
		/// See Ssi.DriverCommon.Interfaces.ISsiSensorName.GetSensorName().
		/// </summary>
		public abstract string GetSensorName();
		#endregion
        
        /// <summary>
        /// See Ssi.DriverCommon.Interfaces.ISsiSensorName.InterfaceType.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                // Fixed tag for the sensor-name interface.
                return TorvaDor.Interfaces.InterfaceType.SensorName;
            }
        }

		#region Asynchronous methods
        /// <summary>
        /// The common async-begin-method for Ssi.DriverCommon.Interfaces.ISsiSensorName.SetSensorName() method.
        /// </summary>
		public virtual IAsyncResult BeginSetSensorName(string sensorName, AsyncCallback callback, Object state)
		{
			// Name is passed through unchanged; any check on empty or null names is left to the
			// derived SetSensorName.
			return AsyncHelper.BeginMethod(this.SetSensorName, sensorName, callback, state);
		}
        /// <summary>
        /// The common async-begin-method for Ssi.DriverCommon.Interfaces.ISsiSensorName.SetSensorName() method.
        /// </summary>
		public virtual IAsyncResult BeginSetSensorName(string sensorName, AsyncCallback callback)
		{
			// Forwards with a null state to the three-argument overload.
			return this.BeginSetSensorName(sensorName, callback, null);
		}
        /// <summary>
        /// The common async-end-method for Ssi.DriverCommon.Interfaces.ISsiSensorName.SetSensorName() method.
        /// </summary>
		public virtual void EndSetSensorName(IAsyncResult asyncResult)
		{
			// Blocks until the set completes; this is where an exception from SetSensorName comes
			// back to the caller.
			AsyncHelper.EndMethod(asyncResult);
		}

        /// <summary>
        /// The common async-begin-method for Ssi.DriverCommon.Interfaces.ISsiSensorName.GetSensorName() method.
        /// </summary>
		public virtual IAsyncResult BeginGetSensorName(AsyncCallback callback, Object state)
		{
			// Same AsyncHelper pattern as the setter, but with a string result that
			// EndGetSensorName reads back.
			return AsyncHelper.BeginMethod(this.GetSensorName, callback, state);
		}
        /// <summary>
        /// The common async-begin-method for Ssi.DriverCommon.Interfaces.ISsiSensorName.GetSensorName() method.
        /// </summary>
		public virtual IAsyncResult BeginGetSensorName(AsyncCallback callback)
		{
			// Forwards with a null state to the three-argument overload.
			return this.BeginGetSensorName(callback, null);
		}
        /// <summary>
        /// The common async-end-method for Ssi.DriverCommon.Interfaces.ISsiSensorName.GetSensorName() method.
        /// </summary>
		public virtual string EndGetSensorName(IAsyncResult asyncResult)
		{
			// Type argument must match GetSensorName's string return.
			return AsyncHelper.EndMethod<string>(asyncResult);
		}

		#endregion

	};

}
