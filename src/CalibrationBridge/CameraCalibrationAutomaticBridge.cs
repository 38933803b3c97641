/*
 * Adapts an automatic camera-calibration proxy to the CameraCalibrationAutomatic interface by
 * translating enum values through mapping tables and wrapping proxy steps in interface step
 * objects. The constructor first builds the step mapper and the listener container, then reads
 * Steps, which fetches the proxy's step vector and caches the mapped steps. The four named step
 * properties come from positions 0 to 3 of that cached list. Step-changed subscriptions go through
 * the listener container, whose listener is given the same step mapper that Steps uses. The
 * calibration calls map their arguments and forward them to the proxy.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Vision.Calibration;

namespace CalibrationBridge
{
  internal class CameraCalibrationAutomaticBridge : CameraCalibrationAutomatic
  {
    private readonly ICameraCalibrationAutomaticProxy proxy;
    private readonly CalibrationStepMapper stepMapper;
    private List<ICalibrationStep> steps;
    /// <summary>
    /// Set together with steps on the first read of Steps and holds the vector that the mapped
    /// steps were built from.
    /// </summary>
    private ICalibrationStepVector stepVector;
    private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> stepChangedListeners;

    public CameraCalibrationAutomaticBridge(ProxySensor proxySensor, ICameraCalibrationAutomaticProxy proxy)
    {
        this.proxy = proxy;
        this.stepMapper = new CalibrationStepMapper(proxySensor);
        this.stepChangedListeners = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
        // Reading Steps here triggers the lazy fetch during construction. ElementAtOrDefault
        // combined with 'as' yields null instead of throwing when a position is missing or holds
        // another step type. For example, with only three steps, Step4ApplyResults is null.
        List<ICalibrationStep> calibrationSteps = Steps.ToList();
        Step1AimToTarget = calibrationSteps.ElementAtOrDefault(0) as ICalibrationStepManual;
        Step2Measure = calibrationSteps.ElementAtOrDefault(1) as ICalibrationStepAutomatic;
        Step3Result = calibrationSteps.ElementAtOrDefault(2) as ICalibrationStepResult;
        Step4ApplyResults = calibrationSteps.ElementAtOrDefault(3) as ICalibrationStepAutomatic;
    }

    public sealed override IEnumerable<ICalibrationStep> Steps
    {
      get
      {
        // The list is built only on the first read and the same list is returned afterwards, so
        // the proxy is not queried again.
        if (this.steps == null)
        {
          this.stepVector = this.proxy.getSteps();
          this.steps = new List<ICalibrationStep>();
          using (ICalibrationStepVector.ICalibrationStepVectorEnumerator enumerator = this.stepVector.GetEnumerator())
          {
            while (enumerator.MoveNext())
            {
              ICalibrationStepProxy current = enumerator.Current;
              this.steps.Add(this.stepMapper.MapStep(current));
            }
          }
        }
        return this.steps;
      }
    }

    public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
    {
      add
      {
        this.stepChangedListeners.Add(value);
        // This runs after Add on every subscription, so the container's listener always holds the
        // step mapper.
        this.stepChangedListeners.GetListener().SetStepMapper(this.stepMapper);
      }
      remove => this.stepChangedListeners.Remove(value);
    }

    public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
    {
      using (CalibrationParameterTypeVector.CalibrationParameterTypeVectorEnumerator enumerator = this.proxy.listSupportedCalibrationParameterTypes().GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          CalibrationParameterTypeProxy current = enumerator.Current;
          // Because this is an iterator, the proxy is queried only when enumeration starts, and
          // again on each new enumeration.
          yield return MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapValueToKey(current);
        }
      }
    }

    public override ICalibrationParameter CreateParameter(
      CalibrationParameterType parameterType)
    {
      // Only IgnoreWarning is handled. Any other type throws before the proxy is called.
      if (parameterType == CalibrationParameterType.IgnoreWarning)
        return new CalibrationParameterIgnoreWarning(this.proxy.createParameter(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapKeyToValue(parameterType)));
      throw new NotSupportedException("Calibration parameter type is not supported");
    }

    public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
    {
      using (CalibrationRequirementTypeVector.CalibrationRequirementTypeVectorEnumerator enumerator = this.proxy.listSupportedCalibrationRequirementTypes().GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          CalibrationRequirementTypeProxy current = enumerator.Current;
          yield return MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapValueToKey(current);
        }
      }
    }

    public override ICalibrationRequirement GetCalibrationRequirement(
      CalibrationRequirementType requirementType)
    {
      // The requirement type is mapped to its proxy value and queried on the proxy, and the
      // table's CreateRequirement wraps the result.
      return MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.CreateRequirement(this.proxy.getCalibrationRequirement(MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapKeyToValue(requirementType)));
    }

    public override ICalibrationRequirement GetCalibrationRequirement(
      CalibrationRequirementType requirementType,
      IEnumerable<ICalibrationParameter> calibrationParameters)
    {
      // Delegates to the one-argument overload, and calibrationParameters is not passed on.
      return this.GetCalibrationRequirement(requirementType);
    }

    /// <summary>
    /// The interface parameters are mapped to proxy form before the blocking proxy call.
    /// </summary>
    public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters) => this.proxy.runCalibrationBlocking(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapCalibrationParameters(parameters));

    /// <summary>
    /// Completes an asynchronous run by passing the IAsyncResult to AsyncHelper.EndMethod.
    /// </summary>
    public override void EndRunCalibration(IAsyncResult asynchronousResult) => AsyncHelper.EndMethod(asynchronousResult);
  }
}
