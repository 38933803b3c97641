/*
 * Wraps a calibration step proxy as a step that can also report calibration results. The
 * constructor obtains a result proxy from the step proxy. Each query then fetches the current
 * result vector from that proxy, maps the known result types into interface objects, and searches
 * them by result type.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverCommon.Interfaces.Corrections;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.Calibration
{
public class CalibrationStepResult : CalibrationStep
    , ICalibrationStepResult
{
#pragma warning disable IDE0044
    ICalibrationStepResultProxy m_StepResultProxy;
#pragma warning restore IDE0044

    public CalibrationStepResult(ProxySensor proxySensor, ICalibrationStepProxy proxyObject)
        : base(proxySensor, proxyObject)
    {
        m_StepResultProxy = ICalibrationStepProxy.getCalibrationStepResult(proxyObject);
    }

    /// <summary>
    /// Not cached: each read fetches the results from the proxy again and maps them anew, so every
    /// lookup below reflects the proxy at call time.
    /// </summary>
    IEnumerable<ICalibrationResult> m_CalibrationResults
    {
        get { return MapResults(m_StepResultProxy.getCalibrationResults()); }
    }
    /// <summary>
    /// Lazy iterator in which only ImuCenteringAlignmentError results are converted and entries of
    /// any other type are skipped. Subclasses can override it to map more types.
    /// </summary>
    protected virtual IEnumerable<ICalibrationResult> MapResults(ICalibrationResultVector calibrationResults)
    {
        foreach (var result in calibrationResults)
        {
            switch(result.getCalibrationResultType())
            {
                case CalibrationResultTypeProxy.CRT_ImuCenteringAlignmentError:
                    {
                        var real = IImuCenteringAlignmentErrorProxy.getImuCenteringAlignmentError(result);
                        yield return new ImuCenteringAlignmentError(real.getYaw(), real.getPitch(), real.getRoll());
                        break;
                    }
            }

        }
    }

    public bool HasCalibrationResult(CalibrationResultType type)
    {
        return this.m_CalibrationResults.Any(result => result.CalibrationResultType == type);
    }

    public TCalibrationResult GetCalibrationResult<TCalibrationResult>(CalibrationResultType<TCalibrationResult> type) where TCalibrationResult : class, ICalibrationResult
    {
        // Returns null when no result of that type is present, since FirstOrDefault gives null and
        // casting null to a class type keeps it null.
        return (TCalibrationResult)this.m_CalibrationResults.FirstOrDefault(result => result.CalibrationResultType == type);
    }

    public ICalibrationResult GetCalibrationResult(CalibrationResultType type)
    {
        return this.m_CalibrationResults.FirstOrDefault(result => result.CalibrationResultType == type);
    }

}
}
