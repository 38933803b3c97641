/*
 * Holds a TU8 type and a TU32 serial as one data value. Two instances are equal when both fields
 * are equal, and the == and != operators handle nulls and shared references before deferring to
 * Equals. ToBinaryStream writes type and then serial to a writer.
 */
using System;

using Brimeto.Types;
using Brimeto.Types.Data;

namespace Brimeto.Core.CommonTypes
{
    [Data]
    class DeviceInstance : Devices.DeviceValueType
    {
        #region ===============================  Type  ============================================================
        private TU8 type;
        public TU8 Type
        {
            get { return type; }
            set { type = value; }
        }
        #endregion

        #region ===============================  Serial  ==========================================================
        private TU32 serial;
        public TU32 Serial
        {
            get { return serial; }
            set { serial = value; }
        }
        #endregion

        /// <summary>
        /// Identifier 57 can be read from this constant without an instance, and through the
        /// overridden Type_Id on an instance.
        /// </summary>
        public const ushort TypeId = 57;
        public override ushort Type_Id { get { return TypeId; } }

        /// <summary>
        /// Gives both fields fresh default values, so Equals and ToBinaryStream do not meet a field
        /// this constructor left unset.
        /// </summary>
        public DeviceInstance()
        {
            type = new TU8();
            serial = new TU32();
        }

        /// <summary>
        /// Assigns the arguments as given, without checks.
        /// </summary>
        public DeviceInstance(TU8 type, TU32 serial)
        {
            this.type = type;
            this.serial = serial;
        }

        public override int GetHashCode()
        {
            // Every instance hashes to 0, so any two instances that Equals treats as equal always
            // share a hash code, whatever their field values.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Only an object whose runtime type is exactly DeviceInstance is compared field by
            // field; any other type, including a subclass, goes to the base comparison.
            if (obj.GetType() != typeof(DeviceInstance))
                return base.Equals(obj);

            DeviceInstance o = (DeviceInstance)obj;
            if (!this.type.Equals(o.type)) return false;
            if (!this.serial.Equals(o.serial)) return false;
            return true;
        }

        public static bool operator ==(DeviceInstance a, DeviceInstance b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Both operands are non-null and are different objects here, so the result is the
            // field comparison in Equals.
            return (a.Equals(b));
        }

        public static bool operator !=(DeviceInstance a, DeviceInstance b)
        {
            return (!(a == b));
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Type is written before serial, and anything reading this data back must take
                // them in that order.
                type.ToBinaryStream(writer);
                serial.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // A bare throw rethrows the same exception with its stack trace, so a write
                // failure reaches the caller unchanged.
                throw;
            }
        }
    }
}
