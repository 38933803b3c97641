/*
 * Holds maintenance service data as variable 65293: a TU32 service period and an array of times at
 * which services were performed. ToBinaryStream writes the period and then the array.
 * ParseBinaryStream reads them back in that same order and sets Parsed. Two instances are equal
 * when both fields match through their own Equals, and the operators build on that.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    [Variable()]
    internal class MaintenanceServiceData : Brimeto.Types.Devices.VariableType
    {
        public const ushort VariableId = 65293;
        public override ushort Variable_Id { get { return 65293; } }
        public override ushort Category { get { return 2; } }
        public override byte Func_InterfaceId { get { return 255; } }
        #region Private Members
        private Brimeto.Types.TU32 _servicePeriod;
        /// <summary>
        /// The times are kept in the library's TArray. They are converted to and from a plain
        /// TSyncTime array only inside the PerformedServices property, using TArray's explicit
        /// conversions.
        /// </summary>
        private Brimeto.Types.TArray<Brimeto.Core.CommonTypes.TSyncTime> _performedServices;
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public MaintenanceServiceData()
        {
            _servicePeriod = new Brimeto.Types.TU32();
            _performedServices = new Brimeto.Types.TArray<Brimeto.Core.CommonTypes.TSyncTime>();
        }

        /// <summary>
        /// Convience constructor
        /// </summary>
        public MaintenanceServiceData(Brimeto.Types.TU32 servicePeriod, 
Brimeto.Types.TArray<Brimeto.Core.CommonTypes.TSyncTime> performedServices)
        {
            // Both arguments are stored by reference with no copy or null check. A null argument
            // makes Equals and ToBinaryStream throw when they call into that field.
            _servicePeriod = servicePeriod;
            _performedServices = performedServices;
        }
        #region Public Accessors
        /// <summary>
        ///  Period between required maintenance services
        /// </summary>
        public Brimeto.Types.TU32 ServicePeriod { get { return _servicePeriod; } set { _servicePeriod = value; } }
        /// <summary>
        ///  List of times in which a service was performed
        /// </summary>
        public Brimeto.Core.CommonTypes.TSyncTime[] PerformedServices { get { return (Brimeto.Core.CommonTypes.TSyncTime[])_performedServices; } set { _performedServices = (Brimeto.Types.TArray<Brimeto.Core.CommonTypes.TSyncTime>)value; } }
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
            // A different runtime type, subclasses included, is handed to the base comparison,
            // which keeps the cast below valid.
            if(obj.GetType() != typeof(MaintenanceServiceData))
                return (base.Equals(obj));

            MaintenanceServiceData temp = (MaintenanceServiceData)obj;
            if (!_servicePeriod.Equals(temp._servicePeriod)) return false;
            // The array comparison is left entirely to TArray's Equals, so how length and element
            // order count is decided there.
            if (!_performedServices.Equals(temp._performedServices)) return false;
            return true;
        }

        /// <summary>
        /// Check equality with another object
        /// </summary>
        public static bool operator==(MaintenanceServiceData a, MaintenanceServiceData b)
        {
            // A reference null check through object: both null gives true, a null gives false, and
            // otherwise Equals decides.
            if ((object)a == null)
                return (object)b == null;
            return(a.Equals(b));
        }

        /// <summary>
        /// Check inequality with another object
        /// </summary>
        public static bool operator!=(MaintenanceServiceData a, MaintenanceServiceData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Convert to binary data
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The period is written before the array. ParseBinaryStream reads in the same
                // order, so change the two methods together.
                _servicePeriod.ToBinaryStream(writer);
                _performedServices.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // The exception reaches the caller unchanged. Bytes already written for the period
                // stay in the writer.
                throw;
            }
        }

        /// <summary>
        /// Parse contents from Binary data
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // These reads mirror the write order in ToBinaryStream: period first, then the
                // array.
                Brimeto.Types.Globals.UnPack(reader, out _servicePeriod);
                Brimeto.Types.Globals.UnPack(reader, out _performedServices);
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // The parse is marked Failed before rethrowing, so a caller that catches the
                // exception can still inspect the status.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
