/*
 * Pairs the common calibration parameter types with their proxy enum values, and converts wrapped
 * parameters into the proxy vector the driver calls expect.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.Interfaces.Calibration;
using System.Linq;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.Calibration
{
	public class CalibrationParameterMap : MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy> 
	{
		protected override void Fill()
		{
			this.Add(CalibrationParameterType.IgnoreWarning, CalibrationParameterTypeProxy.CPT_IgnoreWarning);
			this.Add(CalibrationParameterType.ReportFilePath, CalibrationParameterTypeProxy.CPT_ReportFilePath);
		}

		/// <summary>
		/// Unwraps each parameter to its held proxy object, in input order. An element that does
		/// not implement IProxyObjectHolder throws ArgumentException. A null element also throws,
		/// because the `as` cast yields null for it. An empty sequence returns an empty vector.
		/// </summary>
		public ICalibrationParameterVector MapCalibrationParameters(IEnumerable<ICalibrationParameter> parameters)
		{
			ICalibrationParameterVector vector = new ICalibrationParameterVector();

			foreach (var parameter in parameters.Select(cp => cp as IProxyObjectHolder<ICalibrationParameterProxy>))
			{
				if(parameter == null) throw new ArgumentException("Unknown CalibrationParameter subclass", "parameters");
				vector.Add(parameter.ProxyObject);
			}

			return vector;
		}

	}
}
