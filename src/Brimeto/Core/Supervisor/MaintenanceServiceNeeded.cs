/*
 * Wraps a single flag, as variable 65290, that says whether a service should be performed. The
 * flag can be written to a BinaryWriter and read back through ParseBinaryStream, which sets Parsed
 * to Complete or Failed. Two instances are equal when their flags compare equal, and both
 * operators use that rule.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    [Variable()]
    internal class MaintenanceServiceNeeded : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// The constant must stay equal to the value returned by Variable_Id.
        /// </summary>
        public const ushort VariableId = 65290;
        public override ushort Variable_Id { get { return 65290; } }
        public override ushort Category { get { return 4; } }
        public override byte Func_InterfaceId { get { return 255; } }
        #region Private Members
        private Brimeto.Types.TBool _serviceNeeded;
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public MaintenanceServiceNeeded()
        {
            _serviceNeeded = new Brimeto.Types.TBool();
        }

        /// <summary>
        /// Convience constructor
        /// </summary>
        public MaintenanceServiceNeeded(Brimeto.Types.TBool serviceNeeded)
        {
            // The flag object is stored as given, with no null check. A null value makes Equals
            // and ToBinaryStream throw.
            _serviceNeeded = serviceNeeded;
        }
        #region Public Accessors
        /// <summary>
        ///  Should service be performed
        /// </summary>
        public Brimeto.Types.TBool ServiceNeeded { get { return _serviceNeeded; } set { _serviceNeeded = value; } }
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
            // Other runtime types fall back to the base comparison, so the cast below only ever
            // sees this exact type.
            if(obj.GetType() != typeof(MaintenanceServiceNeeded))
                return (base.Equals(obj));

            MaintenanceServiceNeeded temp = (MaintenanceServiceNeeded)obj;
            // With only one field, equality is exactly the flag's own Equals result.
            if (!_serviceNeeded.Equals(temp._serviceNeeded)) return false;
            return true;
        }

        /// <summary>
        /// Check equality with another object
        /// </summary>
        public static bool operator==(MaintenanceServiceNeeded a, MaintenanceServiceNeeded b)
        {
            // Both null gives true, and only a null gives false. The cast to object prevents
            // recursion into this operator.
            if ((object)a == null)
                return (object)b == null;
            return(a.Equals(b));
        }

        /// <summary>
        /// Check inequality with another object
        /// </summary>
        public static bool operator!=(MaintenanceServiceNeeded a, MaintenanceServiceNeeded b)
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
                // The flag is the whole binary payload, so this write and the single UnPack below
                // define the entire layout.
                _serviceNeeded.ToBinaryStream(writer);
            }
            catch (Exception)
            {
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
                Brimeto.Types.Globals.UnPack(reader, out _serviceNeeded);
                // Parsed becomes Complete only after the flag has been read without error.
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // Failed is recorded before the exception is rethrown to the caller.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
