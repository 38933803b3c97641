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

  /// <summary>
  /// Bridges a native mechanical misalignment reset proxy to the
  /// MechanicalMisalignmentCalibrationReset abstraction. Steps calls the proxy's getSteps only on
  /// its first read, maps each element with a StepMapper and caches the list from then on.
  /// CalibrationStepChanged handlers are managed by a ListenerBridgeContainer built on the proxy's
  /// add and remove listener methods, and the step mapper is set on that container's listener
  /// whenever a handler is added. No parameter or requirement types are reported, and requests to
  /// create a parameter or fetch a requirement throw ArgumentException. RunCalibrationBlocking
  /// converts its parameters to proxy types and passes them on.
  /// </summary>
  internal class MechanicalMisalignmentResetBridge : MechanicalMisalignmentCalibrationReset {

    private readonly IMechanicalMisalignmentCalibrationResetProxy bridgedObj;

    /// <summary>
    /// Null before the first Steps read. From then on it holds the mapped steps, and the proxy is
    /// not queried again.
    /// </summary>
    private List<ICalibrationStep> cachedSteps;
    /// <summary>
    /// The vector from getSteps is held here, keeping it referenced by the bridge after its
    /// contents are mapped.
    /// </summary>
    private ICalibrationStepVector vectorStep;
    private readonly StepMapper stepMapper;
    private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> listeners;

    public MechanicalMisalignmentResetBridge(ProxySensor proxySensor, IMechanicalMisalignmentCalibrationResetProxy bridgedObj) {
      this.bridgedObj = bridgedObj;
      stepMapper = new StepMapper(proxySensor);
      // The container receives the proxy's add and remove methods as delegates and decides when to
      // call them.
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
        // Follows each Add, so the container's listener shares the StepMapper that builds Steps.
        listeners.GetListener().SetStepMapper(stepMapper);
      }
      remove {
        listeners.Remove(value);
      }
    }

    /// <summary>
    /// No types are listed, which agrees with CreateParameter throwing for all of them.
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
    /// Both overloads throw regardless of type, consistent with the empty requirement list.
    /// </summary>
    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type) {
      throw new ArgumentException("Unsupported CalibrationRequirement", "type");
    }

    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters) {
      throw new ArgumentException("Unsupported CalibrationRequirement", "type");
    }

    public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters) {
      // The calibration parameter mapping table turns each parameter into its proxy type before
      // the proxy runs the calibration.
      bridgedObj.runCalibrationBlocking(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapCalibrationParameters(parameters));
    }

    public override void EndRunCalibration(IAsyncResult asyncResult) {
      AsyncHelper.EndMethod(asyncResult);
    }
  }

}
