/*
 * Wraps one ICalibrationParameterProxy as the common report-file-path parameter and caches the
 * path locally. The cache is seeded from the proxy at construction, written to both sides by the
 * setter, and refreshed from the proxy by UpdateFromProxy.
 */
using System;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.Calibration
{
	public class CalibrationParameterReportFilePath: TorvaDor.DriverCommon.Interfaces.Calibration.CalibrationParameterReportFilePath,
		IProxyObjectHolder<ICalibrationParameterProxy> 
	{
		public CalibrationParameterReportFilePath(ICalibrationParameterProxy proxyObject): 
			base(GetCalibrationParameterReportFilePath(proxyObject).getReportFilePath())
		{
			this.ProxyObject = proxyObject;
		}

		/// <summary>
		/// The setter stores the new path locally and then forwards it unchanged to the proxy. The
		/// proxy must stay reachable for the whole life of this wrapper.
		/// </summary>
		public override string ReportFilePath
		{
			get => base.ReportFilePath;
			set
			{
				base.ReportFilePath = value;
				GetCalibrationParameterReportFilePath(this.ProxyObject).setReportFilePath(value);
			}
		}	

		/// <summary> Returns the Proxy Object CalibrationParameterReportFilePath</summary>
		private static ICalibrationParameterReportFilePathProxy GetCalibrationParameterReportFilePath(ICalibrationParameterProxy ip)
		{
			return ICalibrationParameterProxy.getCalibrationParameterReportFilePath(ip);
		}
		
		#region IProxyObjectHolder Members
		private ICalibrationParameterProxy _proxyObject;
		public ICalibrationParameterProxy ProxyObject { get { return _proxyObject;} private set { _proxyObject = value;} }
	
		/// <summary>
		/// Assigns base.ReportFilePath directly so that refreshing from the proxy does not trigger
		/// the overriding setter, which would send the same path back to the proxy.
		/// </summary>
		public void UpdateFromProxy()
		{
			base.ReportFilePath = GetCalibrationParameterReportFilePath(this.ProxyObject).getReportFilePath();
		}
		#endregion	
	}
}
