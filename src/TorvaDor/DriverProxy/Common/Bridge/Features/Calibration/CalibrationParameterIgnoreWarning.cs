/*
 * Wraps one ICalibrationParameterProxy as the common Ignore-warning parameter and keeps a local
 * copy of the flag. The constructor seeds the copy from the proxy, the setter writes to both the
 * copy and the proxy, and UpdateFromProxy copies the proxy's value back.
 */
using System;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.Calibration
{
	public class CalibrationParameterIgnoreWarning: TorvaDor.DriverCommon.Interfaces.Calibration.CalibrationParameterIgnoreWarning,
		IProxyObjectHolder<ICalibrationParameterProxy> 
	{
		public CalibrationParameterIgnoreWarning(ICalibrationParameterProxy proxyObject): 
			base(GetCalibrationParameterIgnoreWarning(proxyObject).getIgnore())
		{
			this.ProxyObject = proxyObject;
		}

		/// <summary>
		/// Setting the flag updates the local copy first and then pushes the same value to the
		/// proxy, so the two stay equal after a successful set.
		/// </summary>
		public override bool Ignore
		{
			get => base.Ignore;
			set
			{
				base.Ignore = value;
				GetCalibrationParameterIgnoreWarning(this.ProxyObject).setIgnore(value);
			}
		}	

		/// <summary> Returns the Proxy Object CalibrationParameterIgnoreWarning</summary>
		private static ICalibrationParameterIgnoreWarningProxy GetCalibrationParameterIgnoreWarning(ICalibrationParameterProxy ip)
		{
			return ICalibrationParameterProxy.getCalibrationParameterIgnoreWarning(ip);
		}
		
		#region IProxyObjectHolder Members
		private ICalibrationParameterProxy _proxyObject;
		public ICalibrationParameterProxy ProxyObject { get { return _proxyObject;} private set { _proxyObject = value;} }
	
		/// <summary>
		/// Writes base.Ignore directly instead of going through the overridden setter. This keeps
		/// the refreshed value from being written straight back to the proxy.
		/// </summary>
		public void UpdateFromProxy()
		{
			base.Ignore = GetCalibrationParameterIgnoreWarning(this.ProxyObject).getIgnore();
		}
		#endregion	
	}
}
