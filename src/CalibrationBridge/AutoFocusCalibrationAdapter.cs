/*
 * Adapts a proxy-side auto-focus calibration to the AutoFocusCalibration contract. On first read
 * of Steps, the step proxies are fetched, mapped through CalibrationStepMapper and cached. The
 * constructor then assigns the seven typed step properties by position from that list. Parameter
 * and requirement types are translated in both directions through the shared maps. Event
 * subscriptions go through a listener container built from the proxy's add and remove listener
 * methods.
 */
using System.Linq;
using System.Collections.Generic;

using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;

using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;

using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
  class AutoFocusCalibrationAdapter : TorvaDor.Interfaces.TotalStation.Calibration.AutoFocusCalibration
  {
    private readonly IAutoFocusCalibrationProxy factory;
    private readonly CalibrationStepMapper stepMapper;
    /// <summary>
    /// Filled lazily by the Steps getter; null means the steps have not been loaded yet.
    /// </summary>
    private List<ICalibrationStep> steps;
    /// <summary>
    /// Keeps the vector returned by getSteps alongside the mapped list built from it.
    /// </summary>
    private ICalibrationStepVector stepsProxies;

    private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> calibrationStepChangedListenerContainer;

    public AutoFocusCalibrationAdapter(ProxySensor proxySensor, IAutoFocusCalibrationProxy proxy)
    {
        this.factory = proxy;
        this.stepMapper = new CalibrationStepMapper(proxySensor);
        this.calibrationStepChangedListenerContainer = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
        // Reading Steps here triggers the lazy load, so factory and stepMapper must already be
        // assigned. ElementAtOrDefault yields null when there are fewer than seven steps, and `as`
        // yields null when the step at an index is of another kind, so any typed step property may
        // end up null.
        List<ICalibrationStep> calibrationSteps = Steps.ToList();
        Step1AdjustFocus = calibrationSteps.ElementAtOrDefault(0) as ICalibrationStepManual;
        Step2MeasureOnFace1 = calibrationSteps.ElementAtOrDefault(1) as ICalibrationStepAutomatic;
        Step3ChangeFace = calibrationSteps.ElementAtOrDefault(2) as ICalibrationStepAutomatic;
        Step4AdjustFocus = calibrationSteps.ElementAtOrDefault(3) as ICalibrationStepManual;
        Step5MeasureOnFace2 = calibrationSteps.ElementAtOrDefault(4) as ICalibrationStepAutomatic;
        Step6Result = calibrationSteps.ElementAtOrDefault(5) as ICalibrationStepResult;
        Step7ApplyResults = calibrationSteps.ElementAtOrDefault(6) as ICalibrationStepAutomatic;
    }

    public sealed override IEnumerable<ICalibrationStep> Steps
    {
      get
      {
        // Loads only once; later reads return the same cached list without asking the proxy again.
        if (steps == null)
        {
          steps = new List<ICalibrationStep>();

          stepsProxies = factory.getSteps();
          foreach (var stepProxy in stepsProxies)
            steps.Add(stepMapper.MapStep(stepProxy));
        }
        return steps;
      }
    }

    public override event System.EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
    {
      add
      {
        calibrationStepChangedListenerContainer.Add(value);
        // After each subscription the container's listener is given the same mapper that built
        // Steps.
        calibrationStepChangedListenerContainer.GetListener().SetStepMapper(stepMapper);
      }
      remove
      {
        calibrationStepChangedListenerContainer.Remove(value);
      }
    }

    public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()//sync function
    {
      // Each proxy type is mapped back to its public enum value lazily, as the caller enumerates.
      foreach (CalibrationParameterTypeProxy paramTypeProxy in factory.listSupportedCalibrationParameterTypes())
      {
        yield return CalibrationParameterMap.Map.MapValueToKey(paramTypeProxy);
      }
    }

    public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
    {
      // IgnoreWarning is the only type handled here; every other type throws
      // NotSupportedException.
      if (type == CalibrationParameterType.IgnoreWarning)
      {
        return new CalibrationParameterIgnoreWarning(
          factory.createParameter(CalibrationParameterMap.Map.MapKeyToValue(CalibrationParameterType.IgnoreWarning)));
      }
      throw new System.NotSupportedException("Calibration parameter type is not supported");
    }

    public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()//sync function
    {
      foreach (CalibrationRequirementTypeProxy calibReqTypeProxy in factory.listSupportedCalibrationRequirementTypes())
      {
        yield return RequirementTypeMap.Map.MapValueToKey(calibReqTypeProxy);
      }
    }

    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)//sync function
    {
      return RequirementTypeMap.Map.CreateRequirement(
        factory.getCalibrationRequirement(
          RequirementTypeMap.Map.MapKeyToValue(type)));
    }

    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)//sync function
    {
      // The parameters argument is not used; the result matches the single-argument overload.
      return GetCalibrationRequirement(type);
    }

    public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)//sync function
    {
      // Parameters are converted through the parameter map before the blocking run on the proxy.
      factory.runCalibrationBlocking(
        CalibrationParameterMap.Map.MapCalibrationParameters(parameters));
    }

    public override void EndRunCalibration(System.IAsyncResult asyncResult)
    {
      // Completion of the asynchronous run is handled entirely by AsyncHelper.EndMethod.
      AsyncHelper.EndMethod(asyncResult);
    }

  }//AutoFocusCalibrationAdapter
}
