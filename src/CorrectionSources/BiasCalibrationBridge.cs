/*
 * Adapts a native bias calibration proxy to the BiasCalibration abstraction. On first read, Steps
 * fetches the proxy's step vector once, maps each element through a shared StepMapper and caches
 * the result. Event subscriptions go through a ListenerBridgeContainer wired to the proxy's add
 * and remove listener methods, and the same mapper is handed to the listener on every add. The
 * parameter and requirement lists are empty, and the factory and lookup methods throw
 * ArgumentException for every type. RunCalibrationBlocking converts the parameters to proxy types
 * and forwards them to the proxy.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Gnss.Calibration;

using System;
using System.Collections.Generic;
using System.Linq;

namespace CorrectionSources {

  internal class BiasCalibrationBridge : BiasCalibration {

    private readonly IBiasCalibrationProxy bridgedObj;

    /// <summary>
    /// Null until Steps is first read. After that it holds the mapped steps for the bridge's
    /// lifetime, so later reads never call getSteps again.
    /// </summary>
    private List<ICalibrationStep> cachedSteps;
    /// <summary>
    /// Stored in a field rather than a local, so the proxy vector stays referenced by this bridge
    /// after its elements are mapped.
    /// </summary>
    private ICalibrationStepVector vectorStep;
    private readonly StepMapper stepMapper;
    private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> listeners;

    public BiasCalibrationBridge(ProxySensor proxySensor, IBiasCalibrationProxy bridgedObj) {
      this.bridgedObj = bridgedObj;
      stepMapper = new StepMapper(proxySensor);
      // The proxy's add and remove methods are passed as delegates, so the container decides when
      // the proxy itself is registered or unregistered.
      listeners = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, bridgedObj.addCalibrationStepChangedListener, bridgedObj.removeCalibrationStepChangedListener);
    }

    public sealed override IEnumerable<ICalibrationStep> Steps {
      get {
        if (cachedSteps == null)
        {
          cachedSteps = new List<ICalibrationStep>();
          vectorStep = bridgedObj.getSteps();
          foreach (ICalibrationStepProxy elem in vectorStep) {
            cachedSteps.Add(stepMapper.MapStep(elem));
          }
        }
        return cachedSteps;
      }
    }

    public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged {
      add {
        listeners.Add(value);
        // Runs after Add on every subscription, giving the container's listener the same
        // StepMapper that Steps uses.
        listeners.GetListener().SetStepMapper(stepMapper);
      }
      remove {
        listeners.Remove(value);
      }
    }

    /// <summary>
    /// Empty, which matches CreateParameter throwing for every type.
    /// </summary>
    public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes() {
      return Enumerable.Empty<CalibrationParameterType>();
    }

    public override ICalibrationParameter CreateParameter(CalibrationParameterType type) {
      throw new ArgumentException("Unsupported parameter", "type");
    }

    public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes() {
      return Enumerable.Empty<CalibrationRequirementType>();
    }

    /// <summary>
    /// Both overloads throw for any type, which matches the empty requirement list above.
    /// </summary>
    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type) {
      throw new ArgumentException("Unsupported CalibrationRequirement", "type");
    }

    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters) {
      throw new ArgumentException("Unsupported CalibrationRequirement", "type");
    }

    public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters) {
      // Each parameter is translated through the mapping table's calibration parameter map into
      // proxy types before the proxy call is made.
      bridgedObj.runCalibrationBlocking(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapCalibrationParameters(parameters));
    }

    public override void EndRunCalibration(IAsyncResult asyncResult) {
      AsyncHelper.EndMethod(asyncResult);
    }
  }

}
