/*
 * Controls reticle brightness on the instrument through the sensor's ISsiReticle interface. Reads
 * are lazy: the first Brightness access fetches the value from the sensor, and later reads return
 * the cached value. SetBrightness checks the range at once, then issues the asynchronous set on
 * TaskPool; the completion callback stores the new value in the cache, so the cache follows
 * successful sets without another sensor read.
 */
using System;
using GARTEBEX.Core;


namespace GARTEBEX.InstrumentControl.Unit.Reticle
{
    /// <summary>
    /// Reticle unit of a Brimeto total station; calls to the sensor are serialized through
    /// ControllerId.Wait/Release.
    /// </summary>
    public sealed class BrimetoReticleUnitControl : BaseBrimetoInterfaceUnitControl, IReticleUnitControl
    {
        private const string AlreadyDisposed = "'Reticle' unit is already disposed.";
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Reticle' unit)";
        private const string OutOfRangeParameter = "The parameter is out of range.";

        public string ControllerId { get; }

        public UnitType UnitType => UnitType.Reticle;

        private TorvaDor.Interfaces.TotalStation.ISsiReticle _ssiReticle;

        /// <summary>
        /// _isFirstBrightness stays true until either a sensor read or a successful set fills
        /// _brightness.
        /// </summary>
        private bool _isFirstBrightness = true;
        private int _brightness;

        public int Brightness
        {
            get
            {
                // A failed or rejected read makes GetCurrentBrightness return 0, and that 0 is
                // still cached because the flag is cleared in every case.
                if (_isFirstBrightness)
                {
                    _brightness = GetCurrentBrightness();
                    _isFirstBrightness = false;
                }

                return _brightness;
            }
        }

        public bool Disposed { get; private set; }

        private BrimetoReticleUnitControl()
        {
        }

        internal BrimetoReticleUnitControl(TorvaDor.ISensor sensor, string controllerId)
        {
            ControllerId = controllerId;
            _ssiReticle = sensor.GetInterface<TorvaDor.Interfaces.TotalStation.ISsiReticle>();
        }

        ~BrimetoReticleUnitControl() => TaskPool.Run(() => Dispose(false));

        public void Dispose() => TaskPool.Run(() => Dispose(true));

        /// <summary>
        /// For false nothing happens. For true, Disposed is set first so a second call returns at
        /// once, then the sensor reference is dropped and the unit is removed from
        /// BrimetoInstrumentControl.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Disposed) return;
                Disposed = true;

                _ssiReticle = null;

                BrimetoInstrumentControl.RemoveUnit(this);
                Log.Write(LogLevel.Debug, "Reticle's unit control disposed.");
            }
        }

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

        /// <summary>
        ///  NOTE
        ///   -  Defines the reticle brightness value on the instrument display. 
        /// </summary>
        public void SetBrightness(int brightness)
        {
            // The range check throws on the caller's thread before any work is queued: -1 or 101
            // throws, while 0 and 100 are accepted. The sensor call runs later on TaskPool, so
            // failures there are only logged.
            if (brightness < 0 || brightness > 100)
                throw new ArgumentOutOfRangeException(nameof(brightness), OutOfRangeParameter);

            TaskPool.Run(() =>
            {
                if (!ControllerId.Wait()) return;

                try
                {
                    if (!DisposedCheck()) return;

                    Log.Write(LogLevel.Trace, "Begin to set reticle's brightness...");
                    Log.Write(LogLevel.Trace, $"- Brightness : {brightness} %");

                    // Asynchronous.
                    _ssiReticle.BeginSetReticleBrightness(
                        brightness,
                        OnBeginSetReticleBrightnessCompleted,
                        brightness);

                    // The brightness passed as the Begin call's state is what lets the completion
                    // callback read it back from ar.AsyncState and cache it.
                    ControllerId.Wait(true);
                }
                catch (Exception e)
                {
                    Log.Write(LogLevel.Error, "Failed to set reticle's brightness.", e);
                }
                finally
                {
                    ControllerId.Release();
                }
            });
        }

        private int GetCurrentBrightness()
        {
            // Returns 0 when Wait fails, when DisposedCheck rejects, or when the sensor throws;
            // the empty catch swallows every exception.
            if (!ControllerId.Wait()) return 0;

            try
            {
                if (!DisposedCheck()) return 0;

                return _ssiReticle.GetReticleBrightness();
            }
            catch { { } }
            finally
            {
                ControllerId.Release();
            }

            return 0;
        }

        /// <summary>
        /// If EndSetReticleBrightness throws, the cache and flag stay unchanged, so Brightness
        /// keeps its previous value. On success the value carried in AsyncState becomes the cached
        /// brightness and marks the first read as done, so Brightness no longer queries the sensor.
        /// </summary>
        private void OnBeginSetReticleBrightnessCompleted(IAsyncResult ar)
        {
            try
            {
                _ssiReticle.EndSetReticleBrightness(ar);

                _brightness = (int)ar.AsyncState;
                _isFirstBrightness = false;
                Log.Write(LogLevel.Trace, "Set reticle's brightness successfully.");
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to set reticle's brightness.", e);
            }
            finally
            {
                ControllerId.Release();
            }
        }
    }
}
