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
  /// Bridges a native mechanical misalignment calibration proxy to the
  /// MechanicalMisalignmentCalibration abstraction. The first read of Steps pulls the proxy's step
  /// vector once, converts each entry with a StepMapper and keeps the list. Handlers added to
  /// CalibrationStepChanged pass through a ListenerBridgeContainer bound to the proxy's listener
  /// add and remove methods, and the container's listener receives the same mapper on each add.
  /// Supported parameter and requirement lists are empty, and the methods that create parameters or
  /// look up requirements always throw ArgumentException. RunCalibrationBlocking maps the given
  /// parameters to proxy types and hands them to the proxy.
  /// </summary>
  internal class MechanicalMisalignmentCalibrationBridge : MechanicalMisalignmentCalibration {

    private readonly IMechanicalMisalignmentCalibrationProxy bridgedObj;

    /// <summary>
    /// Stays null until the first Steps read. Once filled, it is returned as-is, so the proxy's
    /// steps are fetched only once per bridge.
    /// </summary>
    private List<ICalibrationStep> cachedSteps;
    /// <summary>
    /// Kept as a field so the vector returned by getSteps remains referenced by the bridge once
    /// mapping is done.
    /// </summary>
    private ICalibrationStepVector vectorStep;
    private readonly StepMapper stepMapper;
    private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> listeners;

    public MechanicalMisalignmentCalibrationBridge(ProxySensor proxySensor, IMechanicalMisalignmentCalibrationProxy bridgedObj) {
      this.bridgedObj = bridgedObj;
      stepMapper = new StepMapper(proxySensor);
      // Passing the proxy's add and remove listener methods as delegates lets the container
      // control proxy-side registration.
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
        // Called after every Add, so the listener obtained from the container maps incoming steps
        // with the mapper Steps also uses.
        listeners.GetListener().SetStepMapper(stepMapper);
      }
      remove {
        listeners.Remove(value);
      }
    }

    /// <summary>
    /// Returns no types, consistent with CreateParameter rejecting every type.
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
    /// Every requirement type is rejected by both overloads, in line with the empty
    /// supported-requirement list.
    /// </summary>
    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type) {
      throw new ArgumentException("Unsupported CalibrationRequirement", "type");
    }

    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters) {
      throw new ArgumentException("Unsupported CalibrationRequirement", "type");
    }

    public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters) {
      // Parameters go through the calibration parameter mapping table to become proxy parameter
      // types before the call.
      bridgedObj.runCalibrationBlocking(MappingTable<CalibrationParameterMap, CalibrationParameterType, CalibrationParameterTypeProxy>.Map.MapCalibrationParameters(parameters));
    }

    public override void EndRunCalibration(IAsyncResult asyncResult) {
      AsyncHelper.EndMethod(asyncResult);
    }
  }

}
