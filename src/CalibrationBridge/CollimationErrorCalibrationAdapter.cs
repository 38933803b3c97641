/*
 * Adapts a collimation-error calibration proxy to the abstract CollimationErrorCalibration type by
 * mapping proxy steps, requirement types and parameters to their interface counterparts. The
 * constructor reads Steps, which calls the proxy's getSteps once and caches the mapped list, and
 * then takes the first two steps as the measure-loop and results steps. Step-change events pass
 * through a listener container tied to the proxy's add and remove listener methods. Requirement
 * lookups and calibration runs convert enum values through shared mapping tables before calling
 * the proxy.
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

namespace CalibrationBridge
{
  internal class CollimationErrorCalibrationAdapter : TorvaDor.Interfaces.TotalStation.Calibration.CollimationErrorCalibration
  {
    private readonly ICollimationErrorCalibrationProxy _proxy;
    private readonly CalibrationStepMapper _stepMapper;
    /// <summary>
    /// Holds the subscribed handlers and is given the proxy's add and remove listener methods as
    /// delegates, so subscriptions made here reach the proxy.
    /// </summary>
    private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>
      _stepChangedContainer;

    public CollimationErrorCalibrationAdapter(ProxySensor proxySensor, ICollimationErrorCalibrationProxy proxy)
    {
        this._proxy = proxy;
        this._stepMapper = new CalibrationStepMapper(proxySensor);
        this._stepChangedContainer = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
        // Reading Steps here fills the cache. ElementAtOrDefault yields null when fewer steps
        // exist, and each as cast yields null for a step of another kind, so either property can
        // end up null.
        List<ICalibrationStep> calibrationSteps = Steps.ToList();
        Step1MeasureLoop = calibrationSteps.ElementAtOrDefault(0) as ICalibrationStepManual;
        Step2Results = calibrationSteps.ElementAtOrDefault(1) as ICalibrationStepResult;
    }
    private List<ICalibrationStep> _steps;
    private ICalibrationStepVector _proxySteps;

    public sealed override IEnumerable<ICalibrationStep> Steps
    {
      get
      {
        // The list is built only on first access and the same list is returned afterwards, so
        // steps that change on the proxy later are not picked up.
        if (_steps == null)
        {
          _steps = new List<ICalibrationStep>();
          _proxySteps = _proxy.getSteps();
          foreach (var proxyStep in _proxySteps)
          {
            _steps.Add(_stepMapper.MapStep(proxyStep));
          }
        }
        return _steps;
      }
    }

    public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
    {
      add
      {
        _stepChangedContainer.Add(value);
        // After each add, the container's listener is given this adapter's step mapper, so steps
        // in change events can be mapped the same way as those in Steps.
        _stepChangedContainer.GetListener().SetStepMapper(_stepMapper);
      }
      remove { _stepChangedContainer.Remove(value); }
    }

    public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
    {
      return Enumerable.Empty<CalibrationParameterType>();
    }

    public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
    {
      // No parameter types are listed as supported, so every type is rejected.
      throw new ArgumentException("Unsupported parameter", "type");
    }

    public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
    {
      var proxyResult =
        _proxy.listSupportedCalibrationRequirementTypes();
      foreach (var item in proxyResult)
      {
        // The method is an iterator, so the proxy is queried only when enumeration starts, and
        // each proxy value is mapped back to the interface enum as it is reached.
        yield return
          MappingTable<RequirementTypeMap, CalibrationRequirementType,
            CalibrationRequirementTypeProxy>.Map.MapValueToKey(item);
      }
    }

    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
    {
      // The interface type is mapped to its proxy value, the proxy requirement is fetched with it,
      // and the mapping table wraps the result as an ICalibrationRequirement.
      return
        MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map
          .CreateRequirement(_proxy.getCalibrationRequirement(MappingTable<RequirementTypeMap,
            CalibrationRequirementType, CalibrationRequirementTypeProxy>.Map.MapKeyToValue(type)));
    }

    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type,
      IEnumerable<ICalibrationParameter> parameters)
    {
      // The parameters are ignored, so the result is the same as the one-argument overload.
      return GetCalibrationRequirement(type);
    }

    public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
    {
      // The parameters are converted to proxy form by the mapping table, and the call does not
      // return until the proxy's blocking run returns.
      _proxy.runCalibrationBlocking(
        MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map
          .MapCalibrationParameters(parameters));
    }

    public override void EndRunCalibration(IAsyncResult asyncResult)
    {
      // Completion is handled entirely by AsyncHelper.EndMethod with the given result.
      AsyncHelper.EndMethod(asyncResult);
    }
  }
}
