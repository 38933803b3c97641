/*
 * Adapts a calibration report proxy to the managed CalibrationReport API. Each member forwards to
 * the proxy and converts values through CalibrationParameterMap, RequirementTypeMap or a
 * CalibrationStepMapper built from the sensor. Steps are mapped once, on first read, and then
 * cached. The same mapper instance is handed to the step-changed listener, so event payloads and
 * the Steps list are converted the same way.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;

namespace CalibrationBridge
{
	internal class CalibrationReportBridge : CalibrationReport
	{
		private readonly ICalibrationReportProxy proxy;

		private readonly CalibrationStepMapper stepMapper;

		/// <summary>
		/// Null until Steps is first read; after that it holds the mapped list, and later reads
		/// return it without querying the proxy again.
		/// </summary>
		private List<ICalibrationStep> steps;

		/// <summary>
		/// Keeps the proxy's step vector next to the list mapped from it.
		/// </summary>
		private ICalibrationStepVector stepVector;

		private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> stepChangedListeners;

		public CalibrationReportBridge(ProxySensor proxySensor, ICalibrationReportProxy proxy)
		{
			this.proxy = proxy;
			this.stepMapper = new CalibrationStepMapper(proxySensor);
			// The proxy's add and remove methods are passed to the container, which uses them to
			// register the bridged listener with the proxy.
			this.stepChangedListeners = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
		}

		public override sealed IEnumerable<ICalibrationStep> Steps
		{
			get
			{
				// The null check makes the proxy query and mapping happen once per instance.
				if (steps == null)
				{
					steps = new List<ICalibrationStep>();
					stepVector = proxy.getSteps();
					foreach (ICalibrationStepProxy calibrationStepVectorEnumerator in stepVector)
					{
						steps.Add(stepMapper.MapStep(calibrationStepVectorEnumerator));
					}
				}
				return steps;
			}
		}

		public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
		{
			add
			{
				stepChangedListeners.Add(value);
				// GetListener is called after Add, so the listener the container holds receives
				// this report's mapper; each added handler sets it again.
				stepChangedListeners.GetListener().SetStepMapper(stepMapper);
			}
			remove
			{
				stepChangedListeners.Remove(value);
			}
		}

		public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
		{
			// Because this method is an iterator, the proxy is queried only when the result is
			// enumerated, and again on every new enumeration.
			CalibrationParameterTypeVector calibrationParameterTypeVector = proxy.listSupportedCalibrationParameterTypes();
			foreach (CalibrationParameterTypeProxy item in calibrationParameterTypeVector)
			{
				yield return CalibrationParameterMap.Map.MapValueToKey(item);
			}
		}

		public override ICalibrationParameter CreateParameter(CalibrationParameterType calibrationParameterType)
		{
			// Only IgnoreWarning and ReportFilePath have wrapper types; both create the proxy
			// parameter from the mapped type and wrap it.
			if (calibrationParameterType == CalibrationParameterType.IgnoreWarning)
			{
				return new CalibrationParameterIgnoreWarning(proxy.createParameter(CalibrationParameterMap.Map.MapKeyToValue(calibrationParameterType)));
			}
			if (calibrationParameterType == CalibrationParameterType.ReportFilePath)
			{
				return new CalibrationParameterReportFilePath(proxy.createParameter(CalibrationParameterMap.Map.MapKeyToValue(calibrationParameterType)));
			}
			// Any other parameter type ends here.
			throw new NotSupportedException("Calibration parameter type is not supported");
		}

		public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
		{
			CalibrationRequirementTypeVector calibrationRequirementTypeVector = proxy.listSupportedCalibrationRequirementTypes();
			foreach (CalibrationRequirementTypeProxy item in calibrationRequirementTypeVector)
			{
				yield return RequirementTypeMap.Map.MapValueToKey(item);
			}
		}

		public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType calibrationRequirementType)
		{
			// The managed type is mapped to the proxy type, the proxy returns the requirement, and
			// RequirementTypeMap builds the matching managed object.
			return RequirementTypeMap.Map.CreateRequirement(proxy.getCalibrationRequirement(RequirementTypeMap.Map.MapKeyToValue(calibrationRequirementType)));
		}

		public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType calibrationRequirementType, IEnumerable<ICalibrationParameter> calibrationParameters)
		{
			return GetCalibrationRequirement(calibrationRequirementType);
		}

		public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> calibrationParameters)
		{
			// The parameter list is converted to proxy form in one call, and the method returns
			// only when the proxy's blocking run returns.
			proxy.runCalibrationBlocking(CalibrationParameterMap.Map.MapCalibrationParameters(calibrationParameters));
		}

		public override void EndRunCalibration(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
	}
}
