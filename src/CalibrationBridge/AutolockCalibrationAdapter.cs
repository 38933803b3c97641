/*
 * Adapts a driver proxy for an autolock calibration reset to the managed calibration API. The
 * steps are fetched once from the proxy, mapped through a step mapper and cached. The constructor
 * reads them right away so the first step can be exposed as the automatic reset step. Parameter
 * and requirement types are translated both ways through shared maps. Step-changed handlers are
 * forwarded to the proxy's add and remove listener calls through a listener container.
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

namespace CalibrationBridge;

internal class AutolockCalibrationAdapter : AutolockCalibrationReset
{
    private readonly IAutolockCalibrationResetProxy proxy;

    private readonly CalibrationStepMapper stepMapper;

    /// <summary>
    /// Null until Steps is first read; after that it holds the mapped steps for the adapter's
    /// lifetime.
    /// </summary>
    private List<ICalibrationStep> steps;

    /// <summary>
    /// Holds the proxy step vector that the cached steps were mapped from.
    /// </summary>
    private ICalibrationStepVector stepVector;

    private readonly ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener> stepChangedListeners;

    public AutolockCalibrationAdapter(ProxySensor proxySensor, IAutolockCalibrationResetProxy proxy)
    {
        this.proxy = proxy;
        this.stepMapper = new CalibrationStepMapper(proxySensor);
        this.stepChangedListeners = new ListenerBridgeContainer<CalibrationStepChangedEventArgs, CalibrationStepChangedListener>(proxySensor, proxy.addCalibrationStepChangedListener, proxy.removeCalibrationStepChangedListener);
        // Reading Steps here fills the cache. If the proxy returns no steps, ElementAtOrDefault
        // leaves the reset step null. If the first step is not automatic, the as-cast also leaves
        // it null.
        List<ICalibrationStep> calibrationSteps = Steps.ToList();
        Step1ResetCalibration = calibrationSteps.ElementAtOrDefault(0) as ICalibrationStepAutomatic;
    }

    public override event EventHandler<CalibrationStepChangedEventArgs> CalibrationStepChanged
    {
        add
        {
            stepChangedListeners.Add(value);
            // The step mapper is handed to the container's listener again on every subscription.
            stepChangedListeners.GetListener().SetStepMapper(stepMapper);
        }
        remove
        {
            stepChangedListeners.Remove(value);
        }
    }

    public sealed override IEnumerable<ICalibrationStep> Steps
    {
        get
        {
            // The cache is built only on first access, so later changes on the proxy side are not
            // picked up.
            if (this.steps == null)
            {
                this.steps = new List<ICalibrationStep>();
                this.stepVector = proxy.getSteps();
                foreach (ICalibrationStepProxy current in this.stepVector)
                {
                    this.steps.Add(stepMapper.MapStep(current));
                }
            }
            return this.steps;
        }
    }

    public override IEnumerable<CalibrationParameterType> ListSupportedParameterTypes()
    {
        // Because this method uses yield, the proxy is queried only when the result is enumerated,
        // and queried again on each enumeration.
        foreach (CalibrationParameterTypeProxy current in proxy.listSupportedCalibrationParameterTypes())
        {
            yield return CalibrationParameterMap.Map.MapValueToKey(current);
        }
    }

    public override ICalibrationParameter CreateParameter(CalibrationParameterType type)
    {
        // IgnoreWarning is the only supported type; any other type throws NotSupportedException.
        if (type == CalibrationParameterType.IgnoreWarning)
        {
            return new CalibrationParameterIgnoreWarning(proxy.createParameter(CalibrationParameterMap.Map.MapKeyToValue(type)));
        }
        throw new NotSupportedException("Calibration parameter type is not supported");
    }

    public override IEnumerable<CalibrationRequirementType> ListSupportedCalibrationRequirementTypes()
    {
        foreach (CalibrationRequirementTypeProxy current in proxy.listSupportedCalibrationRequirementTypes())
        {
            yield return RequirementTypeMap.Map.MapValueToKey(current);
        }
    }

    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type)
    {
        return RequirementTypeMap.Map.CreateRequirement(proxy.getCalibrationRequirement(RequirementTypeMap.Map.MapKeyToValue(type)));
    }

    public override ICalibrationRequirement GetCalibrationRequirement(CalibrationRequirementType type, IEnumerable<ICalibrationParameter> parameters)
    {
        // The parameters are ignored, so this overload gives the same result as the one-argument
        // overload.
        return GetCalibrationRequirement(type);
    }

    public override void RunCalibrationBlocking(IEnumerable<ICalibrationParameter> parameters)
    {
        // The managed parameters are converted to their proxy form before the blocking call is
        // made.
        proxy.runCalibrationBlocking(CalibrationParameterMap.Map.MapCalibrationParameters(parameters));
    }

    public override void EndRunCalibration(IAsyncResult asyncResult)
    {
        AsyncHelper.EndMethod(asyncResult);
    }
}
