/*
 * Describes an externally supplied power source by a name and an ExternalPowerState. Its
 * PowerSourceType is fixed to ExternalPower, and the state can be replaced freely after
 * construction.
 */
using System;
using TorvaDor.Interfaces.Power;

namespace TorvaDor.DriverCommon.Interfaces.Power
{
    public class ExternalPower : IExternalPower
    {
        #region members
        private string _name;
        private ExternalPowerState _powerState;

        public ExternalPower(string name, ExternalPowerState state)
        {
            // Both checks run before any field is assigned; a name made only of spaces passes,
            // since only null and the empty string are rejected.
            if (null == name) { throw new ArgumentNullException("name"); }
            if (name == string.Empty) { throw new ArgumentException("Name must not be empty.", "name"); }

            Name = name;
            State = state;
        }
        #endregion

        #region Implementation of IPowerSource

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public PowerSourceType PowerSourceType => PowerSourceType.ExternalPower;

        #endregion

        #region Implementation of IExternalPower

        public ExternalPowerState State
        {
            get { return _powerState; }
            set { _powerState = value; }
        }
        #endregion
    }
}
