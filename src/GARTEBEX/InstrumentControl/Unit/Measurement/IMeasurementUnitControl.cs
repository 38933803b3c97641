/*
 * Runs distance measurements. Shot takes a single distance with a timeout in milliseconds that
 * defaults to 0, while StartMeasurement begins a run in a MeasurementMode with a measureCount that
 * also defaults to 0. Results arrive as IMeasurements through handlers added with RegisterEvent,
 * and so do MeasurementState changes. StopMeasurement ends a run, and IsSupported and
 * ListSupportedMeasurementModes show which modes are available.
 */
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.Model;
using GARTEBEX.Model.Raw;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl.Unit.Measurement
{
    public interface IMeasurementUnitControl : IUnitControl, IDisposable
    {
        MeasurementState MeasurementState { get; }

        MeasurementMode MeasurementMode { get; }

        Distance Shot(int timeoutMilliseconds = 0);
        Task<Distance> ShotAsync(int timeoutMilliseconds = 0);

        bool StartMeasurement(MeasurementMode measurementMode, int measureCount = 0);
        Task<bool> StartMeasurementAsync(MeasurementMode measurementMode, int measureCount = 0);

        bool StopMeasurement();
        Task<bool> StopMeasurementAsync();

        bool IsSupported(MeasurementMode measurementMode);
        IEnumerable<MeasurementMode> ListSupportedMeasurementModes();

        void RegisterEvent(Action<IMeasurements> eventAction);

        void UnregisterEvent(Action<IMeasurements> eventAction);

        void RegisterEvent(Action<MeasurementState> eventAction, bool doInitNotify = true);

        void UnregisterEvent(Action<MeasurementState> eventAction);
    }
}
