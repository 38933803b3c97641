/*
 * Exposes a sensor's pressure and temperature readings through ISensorUnitControl by wrapping the
 * ISsiPressure and ISsiTemperature interfaces fetched from an ISensor at construction. Each
 * reading call checks that the instrument is active and the feature is present, then brackets the
 * device read with ControllerId.Wait and Release. A disposed unit or any exception during the read
 * yields NaN. A feature counts as present when its interface reference is non-null, and disposal
 * clears both references and removes the unit from BrimetoInstrumentControl.
 */
using System;
using System.Threading.Tasks;
using GARTEBEX.Core;
using GARTEBEX.Model.Raw;
using TorvaDor;
using TorvaDor.Interfaces;

namespace GARTEBEX.InstrumentControl.Unit.Sensor
{
    public sealed class BrimetoSensorUnitControl : BaseBrimetoInterfaceUnitControl
        , ISensorUnitControl
    {
        /// <summary>
        /// Null after disposal, or whenever GetInterface returned null; the feature checks treat
        /// null as unsupported.
        /// </summary>
        private ISsiPressure _ssiPressure;

        private ISsiTemperature _ssiTemperature;

        public string ControllerId { get; }

        public UnitType UnitType => UnitType.Sensor;

        public bool Disposed { get; private set; }

        private BrimetoSensorUnitControl()
        {
            // Disable parameterless constructor.
        }

        internal BrimetoSensorUnitControl(ISensor sensor, string controllerId)
        {
            ControllerId = controllerId;
            // A null result here leaves the matching feature reported as unsupported for the life
            // of the instance.
            _ssiPressure = sensor.GetInterface<ISsiPressure>();
            _ssiTemperature = sensor.GetInterface<ISsiTemperature>();
        }

        ~BrimetoSensorUnitControl()
        {
            // The finalizer passes false, so Dispose(bool) returns at its first check and nothing
            // is cleared on this path.
            TaskPool.Run(() =>
            {
                Dispose(false);
            });
        }

        public void Dispose()
        {
            // The disposing work is handed to TaskPool.Run rather than run inline on the caller's
            // thread.
            TaskPool.Run(() =>
            {
                Dispose(true);
            });
        }

        private void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            // A repeated Dispose returns here instead of removing the unit and logging a second
            // time.
            if (Disposed)
            {
                return;
            }

            Disposed = true;

            _ssiPressure = null;
            _ssiTemperature = null;

            BrimetoInstrumentControl.RemoveUnit(this);

            Log.Write(LogLevel.Debug, $"Sensor's unit control disposed.");
        }

        private const string AlreadyDisposed = "'Sensor' unit is already disposed.";
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Sensor' unit)";

        /// <summary>
        /// Returns false with a warning when the unit is disposed or the instrument is inactive;
        /// callers map false to NaN or to an absent feature.
        /// </summary>
        private bool DisposedCheck()
        {
            if (Disposed)
            {
                Log.Write(LogLevel.Warning, AlreadyDisposed);

                return false;
            }

            if (!IsActive)
            {
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);

                return false;
            }

            return true;
        }

        private const string NotSupportedPressureFeature = "Get pressure feature is not supported.";

        public Pressure GetPressure()
        {
            if (!IsActive)
            {
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);

                return Pressure.NaN;
            }

            // Unlike inactivity, which only logs and returns NaN, a missing pressure interface
            // throws.
            if (!CheckPressureSupported())
            {
                throw new InvalidOperationException(NotSupportedPressureFeature);
            }

            // When Wait fails, the method returns NaN before the try block, so Release runs only
            // after a successful Wait.
            if (!ControllerId.Wait(false))
            {
                return Pressure.NaN;
            }

            try
            {
                // Disposal is rechecked after Wait because it may have happened after the earlier
                // checks; IsActive is also tested again here.
                if (!DisposedCheck())
                {
                    return Pressure.NaN;
                }

                Log.Write(LogLevel.Trace, $"ISensorUnitControl::GetPressure()");

                return (Pressure)_ssiPressure.GetPressure();
            }
            catch (Exception e)
            {
                // Exceptions from the device read are logged and fall through to the NaN return
                // below, while the finally block still calls Release.
                Log.Write(LogLevel.Error, "Failed to get pressure.", e);
            }
            finally
            {
                ControllerId.Release();
            }

            return Pressure.NaN;
        }

        public async Task<Pressure> GetPressureAsync()
        {
            // Runs the synchronous read on a thread-pool thread, so its results, NaN cases and
            // exceptions match GetPressure.
            return await Task.Run(() => GetPressure());
        }

        private const string NotSupportedTemperatureFeature = "Get temperature feature is not supported.";

        /// <summary>
        /// Follows the same order of steps as GetPressure: activity check, support check, Wait,
        /// disposal check, read, then Release.
        /// </summary>
        public Temperature GetTemperature()
        {
            if (!IsActive)
            {
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);

                return Temperature.NaN;
            }

            if (!CheckTemperatureSupported())
            {
                throw new InvalidOperationException(NotSupportedTemperatureFeature);
            }

            if (!ControllerId.Wait(false))
            {
                return Temperature.NaN;
            }

            try
            {
                if (!DisposedCheck())
                {
                    return Temperature.NaN;
                }

                Log.Write(LogLevel.Trace, $"ISensorUnitControl::GetTemperature()");

                return (Temperature)_ssiTemperature.GetTemperature();
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to get temperature.", e);
            }
            finally
            {
                ControllerId.Release();
            }

            return Temperature.NaN;
        }

        public async Task<Temperature> GetTemperatureAsync()
        {
            return await Task.Run(() => GetTemperature());
        }

        public bool HasPressureFeature()
        {
            // A disposed unit or an inactive instrument reports the feature as absent instead of
            // throwing.
            if (!DisposedCheck())
            {
                return false;
            }

            return CheckPressureSupported();
        }

        private bool CheckPressureSupported()
        {
            return _ssiPressure != null;
        }

        public bool HasTemperatureFeature()
        {
            if (!DisposedCheck())
            {
                return false;
            }

            return CheckTemperatureSupported();
        }

        private bool CheckTemperatureSupported()
        {
            return _ssiTemperature != null;
        }
    }
}
