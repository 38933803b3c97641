/*
 * Exposes a total station's measurement capability by delegating to the device held by the
 * VisionDriver. Callers list the supported measurement and parameter types, build parameters
 * seeded from the device's last readings, and then call Measure, which validates the settings,
 * marks the state Busy and blocks on the device observation. CancelMeasure can run during that
 * call: it sets the shared MeasurementState to Cancelling and stops the device. Measure turns that
 * state into a cancellation exception once the device returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace Messages
{
  internal class MeasurementDriver : SsiMeasurementBase
  {
    private readonly VisionDriver driver;

    internal MeasurementDriver(VisionDriver driver)
    {
      this.driver = driver;
    }

    public override IEnumerable<MeasurementType> ListSupportedMeasurementTypes()
    {
      yield return MeasurementType.Tilt;
      yield return MeasurementType.Direct;
    }

    /// <summary>
    /// Because this is an iterator, the ArgumentException for an unknown type is raised only when
    /// the result is enumerated, not when the method is called.
    /// </summary>
    public override IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType)
    {
      if (measurementType == MeasurementType.Tilt)
        yield return MeasurementParameterType.DirectionalPrecision;
      else if (measurementType == MeasurementType.Direct)
      {
        yield return MeasurementParameterType.DistancePrecision;
        yield return MeasurementParameterType.DirectionalPrecision;
      }
      else
        throw new ArgumentException("Unsupported measurement type.", nameof (measurementType));
    }

    public override IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType)
    {
      // Distance precision is seeded from the device's last horizontal reading and directional
      // precision from its last vertical reading, with the other two arguments fixed; any other
      // type falls through to the exception.
      if (measurementParameterType != MeasurementParameterType.DistancePrecision)
      {
        if (measurementParameterType == MeasurementParameterType.DirectionalPrecision)
          return new MeasurementParameterDirectionalPrecision(driver.Device.GetLastVertical(), 0.0, 0.1);
      }
      else
        return new MeasurementParameterDistancePrecision(driver.Device.GetLastHorizontal(), 0.0001, 0.1);
      throw new ArgumentException("Unsupported measurement parameter type.", nameof (measurementParameterType));
    }

    public override void CancelMeasure()
    {
      driver.EnsureConnected();
      // In the NotPrepared state the call returns without touching the device.
      if (MeasurementState == MeasurementState.NotPrepared)
        return;
      // The state is set before stopping the device, so Measure sees Cancelling once
      // TakeObservation returns and reports the measurement as canceled.
      MeasurementState = MeasurementState.Cancelling;
      driver.Device.StopMeasurement();
    }

    public override IObservationContainer Measure(MeasurementSettings measurementSettings)
    {
      if (measurementSettings == null)
        throw new ArgumentNullException(nameof (measurementSettings));
      if (measurementSettings.MeasurementType != MeasurementType.Direct && measurementSettings.MeasurementType != MeasurementType.Tilt)
        throw new ArgumentException("Invalid measurement type.", nameof (measurementSettings));
      // Rejects the settings if any parameter's type is not listed for the chosen measurement
      // type; an empty parameter list passes.
      if (!(from p in measurementSettings.MeasurementParameters
        where !ListSupportedMeasurementParameterTypes(measurementSettings.MeasurementType).Contains(p.Type)
        select p).Any<IMeasurementParameter>())
      {
        // Only Direct measurements need a configured target; Tilt runs without one.
        if (driver.GetInterface<ISsiTargets>(InterfaceTypeTotalStation.Target).GetTarget() == null && measurementSettings.MeasurementType == MeasurementType.Direct)
          throw new NoTargetConfiguredException();
        IMeasurementParameterDistancePrecision parameterDistancePrecision = measurementSettings.MeasurementParameters.OfType<IMeasurementParameterDistancePrecision>().FirstOrDefault<IMeasurementParameterDistancePrecision>();
        IMeasurementParameterDirectionalPrecision directionalPrecision = measurementSettings.MeasurementParameters.OfType<IMeasurementParameterDirectionalPrecision>().FirstOrDefault<IMeasurementParameterDirectionalPrecision>();
        // A missing parameter yields 0.0. For example, a Tilt request with only directional
        // precision 0.5 passes false, 0.0 and 0.5 to the device.
        double standardDeviation = parameterDistancePrecision != null ? parameterDistancePrecision.StandardDeviation : 0.0;
        double precisionStopValue = directionalPrecision != null ? directionalPrecision.StandardDeviation : 0.0;
        driver.BeginOperation(nameof (Measure));
        try
        {
          MeasurementState = MeasurementState.Busy;
          IObservationContainer observationContainer = driver.Device.TakeObservation(measurementSettings.MeasurementType == MeasurementType.Direct, standardDeviation, precisionStopValue);
          // A cancel that arrived during the blocking device call discards the observation, and
          // the exception then goes through the catch below like any device failure.
          if (MeasurementState == MeasurementState.Cancelling)
            throw new TorvaDor.OperationCanceledException("Measurement has been canceled");
          return observationContainer;
        }
        catch (Exception ex)
        {
          driver.LogAndThrowException(Logger.GetMethodName("Measure"), ex, "");
        }
        finally
        {
          // This runs on success, failure and cancel alike, so the state ends as Done and a
          // Cancelling flag does not carry into the next measurement.
          driver.ExitBusyState();
          MeasurementState = MeasurementState.Done;
        }
      }
      else
        throw new ArgumentException("Measurement settings contain parameters which are not in the list of supported types.", nameof (measurementSettings));
      // Reached only if LogAndThrowException returns instead of throwing.
      return null;
    }

    public void ResetMeasurementState(bool force)
    {
      // Without force, the last measurement is fired again only while the state is NotPrepared.
      if (!force && MeasurementState != MeasurementState.NotPrepared)
        return;
      driver.Device.FireLastMeasurement();
    }
  }
}
