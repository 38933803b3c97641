/*
 * Carries two TU32 counters, system uptime and the uptime at the last service, as variable 65289.
 * ToBinaryStream writes them in that order. Two instances are equal when both counters match
 * through their own Equals, and both operators follow that rule.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    [Variable()]
    internal class SystemTimeCounters : Brimeto.Types.Devices.VariableType
    {
        public const ushort VariableId = 65289;
        /// <summary>
        /// Variable_Id repeats the VariableId constant, so keep the two numbers identical.
        /// </summary>
        public override ushort Variable_Id { get { return 65289; } }
        public override ushort Category { get { return 4; } }
        public override byte Func_InterfaceId { get { return 255; } }
        #region Private Members
        private Brimeto.Types.TU32 _systemUptime;
        private Brimeto.Types.TU32 _lastServiceUptime;
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public SystemTimeCounters()
        {
            // The default constructor gives each counter a new wrapper, so Equals and
            // ToBinaryStream never meet a null field on a default instance.
            _systemUptime = new Brimeto.Types.TU32();
            _lastServiceUptime = new Brimeto.Types.TU32();
        }

        /// <summary>
        /// Convience constructor
        /// </summary>
        public SystemTimeCounters(Brimeto.Types.TU32 systemUptime, 
Brimeto.Types.TU32 lastServiceUptime)
        {
            // The counters are stored as passed, with no copy and no null check.
            _systemUptime = systemUptime;
            _lastServiceUptime = lastServiceUptime;
        }
        #region Public Accessors
        public Brimeto.Types.TU32 SystemUptime { get { return _systemUptime; } set { _systemUptime = value; } }
        public Brimeto.Types.TU32 LastServiceUptime { get { return _lastServiceUptime; } set { _lastServiceUptime = value; } }
        #endregion

        /// <summary>
        /// Default Hash Code
        /// </summary>
        public override int GetHashCode() { return 0; }

        /// <summary>
        /// Check equality with another object
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Other runtime types use the base comparison, which keeps the cast below valid.
            if(obj.GetType() != typeof(SystemTimeCounters))
                return (base.Equals(obj));

            SystemTimeCounters temp = (SystemTimeCounters)obj;
            // System uptime is compared first, and either mismatch returns false.
            if (!_systemUptime.Equals(temp._systemUptime)) return false;
            if (!_lastServiceUptime.Equals(temp._lastServiceUptime)) return false;
            return true;
        }

        /// <summary>
        /// Check equality with another object
        /// </summary>
        public static bool operator==(SystemTimeCounters a, SystemTimeCounters b)
        {
            // The cast to object makes this a reference null check: both null gives true, and only
            // a null gives false.
            if ((object)a == null)
                return (object)b == null;
            return(a.Equals(b));
        }

        /// <summary>
        /// Check inequality with another object
        /// </summary>
        public static bool operator!=(SystemTimeCounters a, SystemTimeCounters b)
        {
            // This is the exact negation of ==.
            return !(a == b);
        }

        /// <summary>
        /// Convert to binary data
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // System uptime is written before the last-service uptime. Anything reading this
                // data must take the two values in that order.
                _systemUptime.ToBinaryStream(writer);
                _lastServiceUptime.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // The exception reaches the caller unchanged. If the second write fails, the first
                // counter stays written.
                throw;
            }
        }
    }
}
