/*
 * Tracks an internal battery, a backup battery and an external power source from device status
 * records, and reports which one is current. The constructor subscribes to the record's Changed
 * event. Each notification updates the three sources through static mapping helpers, picks a
 * current source and raises the power-source changed event with the sensor as sender.
 * GetPowerSources hands out the same instances by requested interface type, and Close removes the
 * subscription.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Power;
using TorvaDor.Interfaces.Power;

namespace Messages {
   internal sealed class PowerSourceManager : SsiPowerBase, ICloseable {
      /// <summary>
      /// The three source objects are created once and then changed in place, so references handed
      /// out by GetPowerSources keep seeing later updates.
      /// </summary>
      private readonly InternalBattery internalBattery;
      private readonly InternalBattery backupBattery;
      private readonly ExternalPower externalPower;
      private readonly RecordWrapper record;
      private readonly SensorBase sensor;

      public PowerSourceManager(RecordWrapper record, SensorBase sensor) {
         this.record = record;
         this.sensor = sensor;
         this.internalBattery = new InternalBattery("Internal", 0, BatteryChargingState.Disabled, BatteryState.Unknown);
         this.backupBattery = new InternalBattery("Backup", 0, BatteryChargingState.Disabled, BatteryState.Unknown);
         this.externalPower = new ExternalPower("External", ExternalPowerState.Unknown);
         this.record.Changed += new EventHandler<StateChangedEventArgs>(this.OnStateChanged);
         // Until the first status arrives, the internal battery is reported as current, with level
         // 0 and unknown states.
         this.CurrentPowerSource = internalBattery;
      }

      /// <summary>
      /// Each battery is updated only when its code differs from BatteryStateCode.NoBattery; otherwise it keeps its
      /// previous level and states.
      /// </summary>
      private void OnStateChanged(object sender, StateChangedEventArgs e) {
         // The three checks below run in order, and each may overwrite CurrentPowerSource, so
         // external power outranks the internal battery, which outranks the backup. For example, a
         // status with positive Pressure, negative Voltage and nonzero DeviceType ends with
         // external power current. If no check picks a source, the previous one stays current.
         DeviceStatus status = e.State;
         if (status.StandbyPowerState != BatteryStateCode.NoBattery) {
            // The backup level is taken from Counter, while the internal level further down is
            // taken from SerialData.
            this.backupBattery.Level = (int)status.Counter;
            this.backupBattery.State = ToBatteryState(status.StandbyPowerState);
            this.backupBattery.ChargingState = ToChargingState(status.StandbyPowerState);
            if ((float)status.Pressure > 0.0F) {
               this.CurrentPowerSource = backupBattery;
            }
         }

         if (status.PowerState != BatteryStateCode.NoBattery) {
            this.internalBattery.Level = (int)status.SerialData;
            this.internalBattery.State = ToBatteryState(status.PowerState);
            this.internalBattery.ChargingState = ToChargingState(status.PowerState);
            if ((float)status.Voltage < 0.0F || (float)status.Current < 0.0F) {
               this.CurrentPowerSource = internalBattery;
            }
         }

         // Any nonzero DeviceType selects external power, even when the mapping yields Unknown for
         // a kind other than Online.
         if (status.DeviceType != 0) {
            this.externalPower.State = ToExternalPowerState(status.DeviceType);
            this.CurrentPowerSource = externalPower;
         }

         // The event fires on every status notification, even when the current source is the same
         // object as before.
         this.OnCurrentPowerSourceChanged(sensor, new TorvaDor.Interfaces.Power.PowerSourceEventArgs(this.CurrentPowerSource));
      }

      private static ExternalPowerState ToExternalPowerState(AcPowerState kind) {
         // Only Online maps to Plugged; every other AcPowerState value becomes Unknown.
         switch (kind) {
            case AcPowerState.Online:
               return ExternalPowerState.Plugged;
            default:
               return ExternalPowerState.Unknown;
         }
      }

      /// <summary>
      /// Code Charging maps to the charging state Full and the other listed codes to Charging; any other code, including one
      /// added later to the enum, maps to Disabled.
      /// </summary>
      private static BatteryChargingState ToChargingState(BatteryStateCode code) {
         switch (code) {
            case BatteryStateCode.Charging:
               return BatteryChargingState.Full;
            case BatteryStateCode.High:
            case BatteryStateCode.Low:
            case BatteryStateCode.Critical:
            case BatteryStateCode.NoBattery:
            case BatteryStateCode.Unknown:
               return BatteryChargingState.Charging;
            default:
               return BatteryChargingState.Disabled;
         }
      }

      /// <summary>
      /// Codes NoBattery and Unknown fall through to Unknown here, although ToChargingState treats them as
      /// charging.
      /// </summary>
      private static BatteryState ToBatteryState(BatteryStateCode code) {
         switch (code) {
            case BatteryStateCode.High:
            case BatteryStateCode.Charging:
               return BatteryState.Normal;
            case BatteryStateCode.Low:
               return BatteryState.Discharging;
            case BatteryStateCode.Critical:
               return BatteryState.Critical;
            default:
               return BatteryState.Unknown;
         }
      }

      /// <summary>
      /// The type argument is matched by exact equality. IInternalBattery yields the internal
      /// battery and then the backup battery, and IExternalPower yields the external source. Any
      /// other type, including a base interface, yields an empty sequence. The casts go through
      /// object because a generic type parameter cannot be cast directly to these concrete types.
      /// Being an iterator, the method runs nothing until the sequence is enumerated.
      /// </summary>
      public override IEnumerable<TPowerSource> GetPowerSources<TPowerSource>() {
         if (typeof(TPowerSource) == typeof(IInternalBattery)) {
            yield return (TPowerSource)(object)this.internalBattery;
         }

         if (typeof(TPowerSource) == typeof(IInternalBattery)) {
            yield return (TPowerSource)(object)this.backupBattery;
         }

         if (typeof(TPowerSource) == typeof(IExternalPower)) {
            yield return (TPowerSource)(object)this.externalPower;
         }
      }

      public void Close() {
         // A freshly built delegate still removes the handler, because delegates are equal when
         // they wrap the same method on the same instance. After Close, no further status changes
         // reach this object.
         this.record.Changed -= new EventHandler<StateChangedEventArgs>(this.OnStateChanged);
      }
   }
}
