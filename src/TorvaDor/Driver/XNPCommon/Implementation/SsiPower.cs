using System.Collections.Generic;
using Brimeto.Core;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Power;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Power;

namespace TorvaDor.Driver.XNPCommon.Implementation
{
    /// <summary>
    /// Represents interface for power support
    /// </summary>
    internal sealed partial class SsiPower : SsiPowerBase, ICleanable
    {
        /// <summary>
        /// Internal battery
        /// </summary>
        private readonly InternalBattery _internalBattery;
        /// <summary>
        /// Backup battery
        /// </summary>
        private readonly InternalBattery _backupBattery;
        /// <summary>
        /// External power
        /// </summary>
        private readonly ExternalPower _externalPower;
        /// <summary>
        /// Instrument reporting the battery status
        /// </summary>
        private readonly SallnicusInstrument _sallnicus;
        /// <summary>
        /// Sensor passed to the power source change notification
        /// </summary>
        private readonly SensorBase _sensor;

        /// <summary>
        /// Initializes a new instance of the <see cref="SsiPower"/> class.
        /// </summary>
        /// <param name="instrument"></param>
        /// <param name="sensor"></param>
        public SsiPower(SallnicusInstrument instrument, SensorBase sensor)
        {
            _sallnicus = instrument;
            _sensor = sensor;
            _internalBattery = new InternalBattery("Internal", 0, BatteryChargingState.Discharging,
                BatteryState.Unknown);
            _backupBattery = new InternalBattery("Backup", 0, BatteryChargingState.Discharging,
                BatteryState.Unknown);
            _externalPower = new ExternalPower("External", ExternalPowerState.NotPresent);
            // The handler stays attached until Clean is called.
            _sallnicus.BatteryUpdated += BatteryUpdatedHandler;
             
            // Internal battery is the default source until the first status update picks another.
            CurrentPowerSource = _internalBattery;
        }
        private void BatteryUpdatedHandler(object sender, BatteryStatusUpdateEventArgs e)
        {
            Battery.BatteryStatus status = e.Status;
            // Sources reporting NoBattery keep their last level, state and charging state; they
            // are not reset.
            if (status.BackupBatteryFlag != Battery.Flag.NoBattery)
            {
                //backup battery
                _backupBattery.Level = (int) status.BackupBatteryLifePercent;
                _backupBattery.State = GetBatteryState(status.BackupBatteryFlag);
                _backupBattery.ChargingState = GetBatteryChargingState(status.BackupBatteryFlag);
                if (status.BackupBatteryVoltage > 0)
                {
                    // Backup is picked only while it reports voltage; the internal battery or
                    // external power checks below can still override it.
                    CurrentPowerSource = _backupBattery;
                }
            }
            
            //internal battery
            if (status.BatteryFlag!= Battery.Flag.NoBattery)
            {
                _internalBattery.Level = (int)status.BatteryLifePercent;
                _internalBattery.State = GetBatteryState(status.BatteryFlag);
                _internalBattery.ChargingState = GetBatteryChargingState(status.BatteryFlag);
                // A negative current on either reading is taken as the internal battery
                // discharging, making it the source in use.
                if (status.BatteryCurrent < 0 || status.BatteryAverageCurrent < 0)
                {
                    CurrentPowerSource = _internalBattery;
                }
            }

            //extern power
            if (status.AcLine != Battery.Ac.Offline)
            {
                // AcLine is not Offline here, but BackupPower still maps to NotPresent, in which
                // case external power is not selected as the current source.
                _externalPower.State = GetExternalPowerState(status.AcLine);
                // External power is checked last, so when AC is online it always wins over
                // either battery chosen above.
                if (status.AcLine == Battery.Ac.Online)
                {
                    CurrentPowerSource = _externalPower;
                }
            }

            // Raised on every status update, even when no source or value changed; if all three
            // checks fail, the previous source is announced again.
            OnCurrentPowerSourceChanged(_sensor, new PowerSourceEventArgs(CurrentPowerSource));
        }

        /// <summary>
        /// Mapping external power state
        /// </summary>
        /// <param name="ac"></param>
        /// <returns>output result</returns>
        private static ExternalPowerState GetExternalPowerState(Battery.Ac ac)
        {
            switch (ac)
            {
                case Battery.Ac.Offline:
                case Battery.Ac.BackupPower:
                    return ExternalPowerState.NotPresent;
                case Battery.Ac.Online:
                    return ExternalPowerState.Operational;
                // Any unlisted value is treated as no external power.
                default:
                    return ExternalPowerState.NotPresent;
            }
        }

        /// <summary>
        /// Mapping output battery flag to battery sate
        /// </summary>
        /// <param name="flag"></param>
        /// <returns>Battery power state</returns>
        private static BatteryState GetBatteryState(Battery.Flag flag)
        {
            switch (flag)
            {
                // Charging carries no level information, so it is treated as Normal.
                case Battery.Flag.Charging:
                    return BatteryState.Normal;
                case Battery.Flag.High:
                    return BatteryState.Normal;
                case Battery.Flag.Low:
                    return BatteryState.Low;
                case Battery.Flag.Critical:
                    return BatteryState.Critical;
                case Battery.Flag.UnknownBatteryFlag:
                    return BatteryState.Unknown;
                // Any flag not listed above, including combined values, maps to Unknown.
                default:
                    return BatteryState.Unknown;
            }
        }

        /// <summary>
        /// Returns a collection of power sources of the specified type.
        /// </summary>
        /// <typeparam name="TPowerSource">The type of the power source.</typeparam>
        /// <returns>All power sources of the specified type.</returns>
        public override IEnumerable<TPowerSource> GetPowerSources<TPowerSource>()
        {
            // Only the exact interface types match; asking for a derived or base type yields an
            // empty sequence.
            if (typeof(TPowerSource) == typeof(IInternalBattery))
            {
                // Both batteries are returned for IInternalBattery, internal first, then backup.
                yield return (TPowerSource)(IPowerSource)_internalBattery;
                yield return (TPowerSource)(IPowerSource)_backupBattery;
            }

            if (typeof(TPowerSource) == typeof(IExternalPower))
            {
                yield return (TPowerSource)(IPowerSource)_externalPower;
            }
        }

        /// <summary>
        /// Detaches from the instrument so it no longer calls back into this object after cleanup.
        /// </summary>
        public void Clean()
        {
            _sallnicus.BatteryUpdated -= BatteryUpdatedHandler;
        }
    }
}
