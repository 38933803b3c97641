/*
 * Holds the shared state of a battery power source: a non-empty name, a charge level kept between
 * 0 and 100, a charging state and a battery state. Subclasses pass all four through the protected
 * constructor, which routes them through the property setters. Subclasses override PowerSourceType
 * to report which kind of battery they are.
 */
using System;
using TorvaDor.Interfaces.Power;

namespace TorvaDor.DriverCommon.Interfaces.Power
{
    public abstract class BatteryPowerSource : IBattery
    {
        #region members
        private int _level;
        private string _name;

        protected BatteryPowerSource(string name, int level, BatteryChargingState chargingState, BatteryState state)
        {
            // The name is checked before any setter runs, so a null or empty name fails before the
            // level is looked at.
            if (null == name) { throw new ArgumentNullException("name"); }
            if (name == String.Empty) { throw new ArgumentException("Name must not be empty", "name"); }

            Name = name;
            // This goes through the Level setter, so an out-of-range level makes the constructor
            // throw: 100 is kept, while 101 or -1 raises ArgumentOutOfRangeException.
            Level = level;
            ChargingState = chargingState;
            State = state;
        }

        private readonly PowerSourceType _powerSourceType;
        private BatteryState _batteryState;
        private BatteryChargingState _batteryChargeState;
        #endregion

        #region Implementation of IPowerSource

        public string Name
        {
            get { return _name; }
            private set { _name = value; }
        }

        public virtual PowerSourceType PowerSourceType => _powerSourceType;

        #endregion

        public int Level
        {
            get { return _level; }
            set
            {
                if (value > 100) { throw new ArgumentOutOfRangeException("value", "Value must not be bigger than 100."); }
                if (value < 0) { throw new ArgumentOutOfRangeException("value", "Value must not be smaller than 0."); }
                _level = value;
            }
        }
        public BatteryState State
        {
            get { return _batteryState; }
            set { _batteryState = value; }
        }

        public BatteryChargingState ChargingState
        {
            get { return _batteryChargeState; }
            set { _batteryChargeState = value; }
        }

        protected virtual BatteryState GetStateInternal()
        {
            return BatteryState.Normal;
        }
    }
}
