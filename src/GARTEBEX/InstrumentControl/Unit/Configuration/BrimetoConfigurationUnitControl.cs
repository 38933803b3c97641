/*
 * Wraps a sensor's radio-configuration interface as a configuration unit that can read and write
 * the radio channel and network id. Reads and writes first check that the instrument is active and
 * that the interface is present, then bracket the device work between ControllerId.Wait() and
 * ControllerId.Release(), rechecking disposal inside that bracket. Disposal clears the interface
 * and removes the unit from BrimetoInstrumentControl, so later calls fail the feature check.
 */
using System;
using System.Threading.Tasks;
using GARTEBEX.Core;
using GARTEBEX.InstrumentControl.Unit;
using TorvaDor;
using TorvaDor.Interfaces.TotalStation.RadioConfigurationTS;

namespace GARTEBEX.InstrumentControl.Unit.Configuration
{
    public sealed class BrimetoConfigurationUnitControl : BaseBrimetoInterfaceUnitControl, IConfigurationUnitControl
    {
        private const string AlreadyDisposed = "'Configuration' unit is already disposed.";
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Configuration' unit)";
        private const string NotSupportedRadioConfiguration = "Radio configuration is not supported.";

        public string ControllerId { get; }

        public UnitType UnitType => UnitType.Configuration;

        public bool Disposed { get; private set; }

        /// <summary>
        /// Comes from the sensor at construction and is set to null on disposal, which turns
        /// HasRadioConfigurationFeature false.
        /// </summary>
        private ISsiRadioConfigurationTS _ssiRadioConfigurationTS;

#pragma warning disable 169, CS0169

        private BrimetoConfigurationUnitControl()
        {
        }
#pragma warning restore 169, CS0169

        internal BrimetoConfigurationUnitControl(ISensor sensor, string controllerId)
        {
            ControllerId = controllerId;
            _ssiRadioConfigurationTS = sensor.GetInterface<ISsiRadioConfigurationTS>();
            // The result is discarded; an exception from either interface call escapes the
            // constructor, so no unit is created.
            _ssiRadioConfigurationTS.GetRadioConfiguration();
        }
        
        ~BrimetoConfigurationUnitControl()
        {
            TaskPool.Run(() => { Dispose(false); });
        }

        public void Dispose()
        {
            // The work is handed to TaskPool.Run, so Disposed may not yet be true when this call
            // returns.
            TaskPool.Run(() => { Dispose(true); });
        }

        private void Dispose(bool disposing)
        {
            // Only the disposing path does any work; the Disposed guard makes repeated calls
            // return at once.
            if (disposing)
            {
                if (Disposed) return;
                Disposed = true;

                _ssiRadioConfigurationTS = null;
                
                BrimetoInstrumentControl.RemoveUnit(this);
                Log.Write(LogLevel.Trace, "Angle's unit control disposed.");
            }
        }

        /// <summary>
        /// Called again after ControllerId.Wait() succeeds, because disposal or deactivation may
        /// have happened between the first checks and acquiring it.
        /// </summary>
        private bool DisposedCheck()
        {
            if (Disposed)
            {
                Log.Write(LogLevel.Error, AlreadyDisposed);
                return false;
            }

            if (!IsActive)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return false;
            }

            return true;
        }

        public bool HasRadioConfigurationFeature()
        {
            return _ssiRadioConfigurationTS != null;
        }

        public RadioConfigurration GetRadioConfiguration()
        {
            if (!IsActive)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return null;
            }

            if (!HasRadioConfigurationFeature())
                throw new InvalidOperationException(NotSupportedRadioConfiguration);

            // A false result returns before the try, so Release in the finally block only runs
            // after a successful Wait.
            if (!ControllerId.Wait()) return null;

            try
            {
                if (!DisposedCheck()) return null;

                // Listing the modes is only logged, so its failure is caught here and does not
                // stop the configuration from being read.
                try
                {
                    var modes = _ssiRadioConfigurationTS.ListSupportedRadioModes();

                    var strModes = string.Join(", ", modes).Trim();

                    Log.Write(LogLevel.Info, "Supported radio modes : " + strModes);
                }
                catch (Exception ex)
                {
                    Log.Write(LogLevel.Error, "ListSupportedRadioModes()", ex);
                }
                
                Log.Write(LogLevel.Debug, "IConfigurationUnitControl::GetRdioConfiguration()");

                var radioConfigurration = _ssiRadioConfigurationTS.GetRadioConfiguration();

                // Only Channel and NetworkId are copied into the returned value; any exception
                // from here on is logged and the method returns null.
                var retValue = new RadioConfigurration(radioConfigurration.Channel, radioConfigurration.NetworkId);

                Log.Write(LogLevel.Debug, "Get radio configuration successfully.");
                return retValue;
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to get radio configuration.", ex);
            }
            finally
            {
                ControllerId.Release();
            }

            return null;
        }

        public async Task<RadioConfigurration> GetRadioConfigurationAsync()
        {
            // Runs the blocking call on a thread-pool thread; the result, including null on
            // failure, is passed through unchanged.
            return await Task.Run(() => { return GetRadioConfiguration(); });
        }

        public bool SetRadioConfiguration(RadioConfigurration radioConfiguration)
        {
            if (!IsActive)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return false;
            }

            if (!HasRadioConfigurationFeature())
                throw new InvalidOperationException(NotSupportedRadioConfiguration);

            if (!ControllerId.Wait()) return false;

            try
            {
                if (!DisposedCheck()) return false;
                Log.Write(LogLevel.Debug, "IConfigurationUnitControl::SetRadioConfiguration()");
 
                // Starts from a new configuration in Custom mode and overwrites its channel and
                // network id with the requested values.
                var w_radio = _ssiRadioConfigurationTS.CreateRadioConfiguration(RadioMode.Custom);
                
                // Gathers the names of the rejected properties joined by "|", so two rejected
                // properties give "Channel|NetworkId".
                var propName = string.Empty;
                try
                {
                    w_radio.Channel = radioConfiguration.Channel;
                }
                catch
                {
                    propName += string.IsNullOrEmpty(propName) ? "" : "|";
                    propName += "Channel";
                    // A rejected value is clamped to the nearest limit: with ChannelMinimum 1, a
                    // request of 0 sets the channel to 1. A value that lies within range but is
                    // still rejected matches neither test and keeps what CreateRadioConfiguration
                    // gave.
                    if (radioConfiguration.Channel < w_radio.ChannelMinimum) w_radio.Channel = w_radio.ChannelMinimum;
                    if (radioConfiguration.Channel > w_radio.ChannelMaximum)w_radio.Channel = w_radio.ChannelMaximum; 
                }

                try
                {
                    w_radio.NetworkId = radioConfiguration.NetworkId;
                }
                catch
                {
                    propName += string.IsNullOrEmpty(propName) ? "" : "|";
                    propName += "NetworkId";
                    if (radioConfiguration.NetworkId < w_radio.NetworkIdMinimum) w_radio.NetworkId = w_radio.NetworkIdMinimum;
                    if (radioConfiguration.NetworkId > w_radio.NetworkIdMaximum)w_radio.NetworkId = w_radio.NetworkIdMaximum; 
                }

                // Out-of-range input is logged but does not stop the write, so the method still
                // returns true after clamping.
                if (!string.IsNullOrEmpty(propName))
                    Log.Write(LogLevel.Error, $"OutOfRangeParameter. ({propName})");
                   
                
                // A failure here, or in creating the configuration, is caught below and makes the
                // method return false.
                _ssiRadioConfigurationTS.SetRadioConfiguration(w_radio);
                Log.Write(LogLevel.Debug, "Set radio configuration successfully.");
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to set radio configuration.", ex);
            }
            finally
            {
                ControllerId.Release();
            }

            return false;
        }

        public async Task<bool> SetRadioConfigurationAsync(RadioConfigurration radioConfiguration)
        {
            // Runs the blocking setter on a thread-pool thread and returns its true or false
            // result.
            return await Task.Run(() => { return SetRadioConfiguration(radioConfiguration); });
        }
    }
}
