/*
 * Adapts a laser calibration proxy to the LaserCalibration API by translating proxy steps,
 * parameter types and requirement types into their interface counterparts. The steps are fetched
 * from the proxy once, mapped through a shared CalibrationStepMapper and cached. The constructor
 * reads them at once to fill the four named step properties. Step-changed subscriptions are
 * forwarded to the proxy through a listener container whose listener receives the same mapper, so
 * event arguments carry the mapped steps. Enum values cross the boundary in both directions
 * through static mapping tables.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.DriverCommon;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;

namespace CalibrationBridge
{
	internal class LaserCalibrationBridge : LaserCalibration
	{
		private readonly ILaserCalibrationProxy _laserCalibrationProxy;

		private readonly CalibrationStepMapper _calibrationStepMap;

		/// <summary>
		/// Null until Steps is first read; after that it holds the mapped list and is reused, so
		/// later changes on the proxy side are not picked up.
		/// </summary>
		private List<ICalibrationStep> _steps;

		/// <summary>
		/// Proxy vector that the mapped steps were built from; it is kept as a field for as long as
		/// this bridge lives.
		/// </summary>
		private ICalibrationStepVector _stepVector;

		private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> _calibrationStepChangedBridge;

		public LaserCalibrationBridge(ProxySensor proxySensor, ILaserCalibrationProxy proxy)
		{
			this._laserCalibrationProxy = proxy;
			this._calibrationStepMap = new CalibrationStepMapper(proxySensor);
			this._calibrationStepChangedBridge = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
			// Reading Steps here calls getSteps during construction. Each named step is taken by
			// position, so with fewer than four steps, or a step of another kind at that position,
			// the property is null.
			List<ICalibrationStep> calibrationSteps = Steps.ToList();
			Step1AimToTarget = calibrationSteps.ElementAtOrDefault(0) as ICalibrationStepManual;
			Step2MeasureOnFace1 = calibrationSteps.ElementAtOrDefault(1) as ICalibrationStepAutomatic;
			Step3ChangeFace = calibrationSteps.ElementAtOrDefault(2) as ICalibrationStepAutomatic;
			Step4AimToTarget = calibrationSteps.ElementAtOrDefault(3) as ICalibrationStepManual;
		}

		public sealed override IEnumerable<ICalibrationStep> Steps
		{
			get
			{
				// Lazy load: only the first read reaches the proxy.
				if (_steps == null)
				{
					_stepVector = _laserCalibrationProxy.getSteps();
					_steps = new List<ICalibrationStep>();
					foreach (ICalibrationStepProxy stepProxy in _stepVector)
					{
						_steps.Add(_calibrationStepMap.MapStep(stepProxy));
					}
				}
				return _steps;
			}
		}

		public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
		{
			add
			{
				_calibrationStepChangedBridge.Add(value);
				// Runs on every subscription, so the listener always has the mapper before it
				// raises events.
				_calibrationStepChangedBridge.GetListener().SetStepMapper(_calibrationStepMap);
			}
			remove
			{
				_calibrationStepChangedBridge.Remove(value);
			}
		}

		/// <summary>
		/// Written as an iterator, so the proxy is queried only on the first MoveNext, and the
		/// enumerator is disposed when iteration ends or the caller disposes it.
		/// </summary>
		public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
		{
			using CalibrationParameterTypeVector.CalibrationParameterTypeVectorEnumerator enumerator = _laserCalibrationProxy.listSupportedCalibrationParameterTypes().GetEnumerator();
			while (enumerator.MoveNext())
			{
				CalibrationParameterTypeProxy type = enumerator.Current;
				yield return MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapValueToKey(type);
			}
		}

		public override ICalibrationParameter CreateParameter(CalibrationParameterType parameterType)
		{
			// IgnoreWarning is the only type that can be created; any other value throws, even if
			// ListSupportedParameterTypes reports it.
			if (parameterType == CalibrationParameterType.IgnoreWarning)
			{
				return new CalibrationParameterIgnoreWarning(_laserCalibrationProxy.createParameter(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapKeyToValue(parameterType)));
			}
			throw new NotSupportedException("Calibration parameter type is not supported");
		}

		public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
		{
			using CalibrationRequirementTypeVector.CalibrationRequirementTypeVectorEnumerator enumerator = _laserCalibrationProxy.listSupportedCalibrationRequirementTypes().GetEnumerator();
			while (enumerator.MoveNext())
			{
				CalibrationRequirementTypeProxy type = enumerator.Current;
				yield return MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapValueToKey(type);
			}
		}

		public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
		{
			return MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.CreateRequirement(_laserCalibrationProxy.getCalibrationRequirement(MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapKeyToValue(type)));
		}

		public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
		{
			// The parameters are not passed on, so the result equals the single-argument overload.
			return GetCalibrationRequirement(type);
		}

		public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
		{
			_laserCalibrationProxy.runCalibrationBlocking(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapCalibrationParameters(parameters));
		}

		public override void EndRunCalibration(IAsyncResult asyncResult)
		{
			// Completion and any error handling are left to AsyncHelper.EndMethod.
			AsyncHelper.EndMethod(asyncResult);
		}
	}
}
