/*
 * Holds a trace bit's number, name and description as a device value. Two instances compare equal
 * when all three fields match, and ToBinaryStream writes the three fields to a binary stream in a
 * fixed order. An instance is either built empty and filled through the properties, or built
 * directly from the three values.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    [Data]
    internal class TraceBitInformation : DeviceValueType
    {
        #region Private Data Members 
        TU8 number;
        TStringA name;
        TStringA description;

        #endregion

        #region Constants, Enumerated Types, and Classes


        /// <summary>
        /// Type identifier for this value type; Type_Id below returns the same number as a literal,
        /// so the two must be changed together.
        /// </summary>
        public const ushort TypeId = 13906;

        #endregion
        #region Constructors
        /// <summary>
        /// Gives every field a fresh empty value, so Equals and ToBinaryStream can call into the
        /// fields without any prior assignment.
        /// </summary>
        public TraceBitInformation()
        {
            number = new TU8();
            name = new TStringA();
            description = new TStringA();
        }

        public TraceBitInformation(TU8 bitNumber, TStringA bitName, TStringA bitDescription)
        {
            number = bitNumber;
            name = bitName;
            description = bitDescription;
        }

        #endregion
        #region Public Properties 
        public TU8 BitNumber { get { return number; } set { number = value; } }
        public TStringA BitName { get { return name; } set { name = value; } }
        public TStringA BitDescription { get { return description; } set { description = value; } }
        public override ushort Type_Id { get { return 13906; } }
        #endregion


        /// <summary>
        /// Returns the same value for every instance, which keeps hashing consistent with the
        /// field-based Equals even after a property changes.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Exact type match: a subclass or any other type falls back to base.Equals instead of
            // the field comparison.
            bool flag = obj.GetType() == typeof(TraceBitInformation);
            if (!flag)
                return base.Equals(obj);
            var devicevaluetype = (TraceBitInformation)obj;
            // Fields are compared in declared order, and the first mismatch returns false; each
            // field is assumed to be non-null here.
            if (!number.Equals(devicevaluetype.number))
                return false;
            if (!name.Equals(devicevaluetype.name))
                return false;
            if (!description.Equals(devicevaluetype.description))
                return false;
            return true;
        }

        public static bool operator ==(TraceBitInformation a, TraceBitInformation b)
        {
            // Casting to object makes these null checks compare references instead of calling this
            // operator again; when only b is null, a.Equals returns false through its own null
            // check.
            if ((object)a == null && (object)b == null)
                return true;
            return (object)a != null && a.Equals((object)b);
        }

        public static bool operator !=(TraceBitInformation a, TraceBitInformation b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The write order of number, then name, then description fixes the byte layout
                // that any reader of this value must follow.
                number.ToBinaryStream(writer);
                name.ToBinaryStream(writer);
                description.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
