/*
 * Adapts a tilt-compensator calibration proxy to the abstract CompensatorCalibration type, using
 * the same step caching and event relaying as the collimation adapter but exposing only one
 * automatic step. It supports no parameter types and no requirement types: both list methods
 * return empty sequences, and creating a parameter or getting a requirement always throws
 * ArgumentException. Running a calibration converts the parameters through the shared mapping
 * table and calls the proxy's blocking run.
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
  internal class CompensatorCalibrationAdapter : TorvaDor.Interfaces.TotalStation.Calibration.CompensatorCalibration
  {
    private readonly ITiltCompensatorCalibrationProxy _proxy;
    private readonly CalibrationStepMapper _stepMapper;
    private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>
      _stepChangedContainer;

    public CompensatorCalibrationAdapter(ProxySensor proxySensor, ITiltCompensatorCalibrationProxy proxy)
    {
        this._proxy = proxy;
        this._stepMapper = new CalibrationStepMapper(proxySensor);
        this._stepChangedContainer = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
        List<ICalibrationStep> calibrationSteps = Steps.ToList();
        // Step1Calibrate is null when the proxy reports no steps or when its first step is not
        // automatic.
        Step1Calibrate = calibrationSteps.ElementAtOrDefault(0) as ICalibrationStepAutomatic;
    }
    private List<ICalibrationStep> _steps;
    private ICalibrationStepVector _proxySteps;

    public sealed override IEnumerable<ICalibrationStep> Steps
    {
      get
      {
        // The proxy steps are fetched and mapped once, on this first access from the constructor,
        // and the cached list is reused after that.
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
        // Each add sets the step mapper on the container's listener again, so events map steps the
        // same way as Steps.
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
      throw new ArgumentException("Unsupported parameter", "type");
    }

    public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
    {
      return Enumerable.Empty<CalibrationRequirementType>();
    }

    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
    {
      // No requirement types are supported, so every type is rejected, including calls through the
      // overload that takes parameters.
      throw new ArgumentException("Unsupported CalibrationRequirement", "type");
    }

    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type,
      IEnumerable<ICalibrationParameter> parameters)
    {
      return GetCalibrationRequirement(type);
    }

    public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
    {
      // CreateParameter always throws, so this adapter creates no parameters itself. Any
      // parameters passed in are still mapped to proxy form before the blocking call.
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
