/*
 * Wraps the device's green high-power laser calibration proxy as a calibration with eleven named
 * steps. The constructor builds a step mapper and a listener container, then reads Steps once;
 * that read fetches the step proxies, maps each one through the mapper and caches the list. The
 * named step properties are then filled by position. No parameters or requirements are supported,
 * and a run passes the given parameters, translated to proxy types, to the proxy's blocking call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;

namespace CalibrationBridge
{
	internal partial class GreenLaserCalibration : TorvaDor.Interfaces.TotalStation.Calibration.GreenHighPowerLaserCalibration
	{
		public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
		{
			// Subscribers go into a container bound to the proxy's add and remove listener calls;
			// after each add, the container's listener is handed this calibration's mapper, the
			// same one that built Steps.
			add
			{
				this.calibrationStepChanged.Add(value);
				this.calibrationStepChanged.GetListener().SetStepMapper(this.mapper);
			}
			remove
			{
				this.calibrationStepChanged.Remove(value);
			}
		}

		public sealed override IEnumerable<ICalibrationStep> Steps
		{
			get
			{
				// The list is built on the first read only, and later reads return the cached
				// list.
				if (this.steps == null)
				{
					this.steps = new List<ICalibrationStep>();
					this.calibrationParameters = this.proxy.getSteps();
					foreach (ICalibrationStepProxy calibrationStepProxy in this.calibrationParameters)
					{
						this.steps.Add(this.mapper.MapStep(calibrationStepProxy));
					}
				}
				return this.steps;
			}
		}

		/// <summary>
		/// No parameter types are offered, so CreateParameter below throws for any value.
		/// </summary>
		public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
		{
			return Enumerable.Empty<CalibrationParameterType>();
		}

		public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
		{
			throw new ArgumentException("Unsupported parameter", "type");
		}

		public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
		{
			return Enumerable.Empty<CalibrationRequirementType>();
		}

		public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
		{
			throw new ArgumentException("Unsupported CalibrationRequirement", "type");
		}

		public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
		{
			// The parameters are ignored, so this ends in the same ArgumentException as the
			// single-argument overload.
			return this.GetCalibrationRequirement(type);
		}

		public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
		{
			// The parameters are converted through the mapping table between calibration parameter
			// types and their proxy types, then passed to the proxy's blocking run.
			this.proxy.runCalibrationBlocking(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapCalibrationParameters(parameters));
		}

		public override void EndRunCalibration(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		private List<ICalibrationStep> steps;

		private IGreenHighPowerLaserCalibrationProxy proxy;

		private ICalibrationStepVector calibrationParameters;

		private readonly CalibrationStepMapper mapper;

		private ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> calibrationStepChanged;

		public GreenLaserCalibration(ProxySensor proxySensor, IGreenHighPowerLaserCalibrationProxy proxy)
		{
			this.proxy = proxy;
			// The mapper must exist before Steps is read below, because building the list calls
			// it.
			this.mapper = new CalibrationStepMapper(proxySensor);
			this.calibrationStepChanged = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
			// This read fills the cache, so the named properties and later Steps reads share the
			// same step objects.
			List<ICalibrationStep> calibrationSteps = Steps.ToList();
			// ElementAtOrDefault gives null past the end of the list, and as gives null for a step
			// of another kind, so any named step may be null; a proxy with ten steps leaves
			// Step11Results null.
			Step01CalibrateTilt = calibrationSteps.ElementAtOrDefault(0) as ICalibrationStepAutomatic;
			Step02Initiate = calibrationSteps.ElementAtOrDefault(1) as ICalibrationStepAutomatic;
			Step03AimToTarget = calibrationSteps.ElementAtOrDefault(2) as ICalibrationStepManual;
			Step04MeasureRedLaserOnFace1 = calibrationSteps.ElementAtOrDefault(3) as ICalibrationStepAutomatic;
			Step05ChangeToFace2 = calibrationSteps.ElementAtOrDefault(4) as ICalibrationStepAutomatic;
			Step06AimToTarget = calibrationSteps.ElementAtOrDefault(5) as ICalibrationStepManual;
			Step07MeasureGreenLaserOnFace2 = calibrationSteps.ElementAtOrDefault(6) as ICalibrationStepAutomatic;
			Step08ChangeToFace1 = calibrationSteps.ElementAtOrDefault(7) as ICalibrationStepAutomatic;
			Step09AimToTarget = calibrationSteps.ElementAtOrDefault(8) as ICalibrationStepManual;
			Step10MeasureGreenLaserOnFace1 = calibrationSteps.ElementAtOrDefault(9) as ICalibrationStepAutomatic;
			Step11Results = calibrationSteps.ElementAtOrDefault(10) as ICalibrationStepResult;
		}
	}
}
