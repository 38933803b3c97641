/*
 * A single name and value pair of TStringA strings, the element type of both parameter lists in
 * LocalProcessInfo. It writes the name and then the value, and parses them back in that order,
 * marking Parsed as Complete or Failed. Equality compares the two strings in turn, and the
 * operators handle null before deferring to Equals.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Brimeto.Types.Data]
    class ProcessParameter : DeviceValueType
    {
        TStringA _name;
        TStringA _value;
        public const ushort TypeId = 65287;

        /// <summary>
        /// Both strings start as fresh TStringA values, so a default pair serializes and compares
        /// without null fields.
        /// </summary>
        public ProcessParameter()
        {
            _name = new TStringA();
            _value = new TStringA();
        }

        public ProcessParameter(TStringA name, TStringA value)
        {
            _name = name;
            _value = value;
        }

        public TStringA Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public TStringA Value
        {
            get { return _value; }
            set { _value = value; }
        }


        #region DeviceValueType Specific
        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// A constant hash stays consistent with Equals when Name or Value are reassigned.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() != typeof(ProcessParameter))
                return base.Equals(obj);           // If it's not of our type, then we've got no
                                                   // business trying to compare things.
            ProcessParameter c = (ProcessParameter)obj;
            // Name is checked before value, so a pair with the same name but a different value is
            // not equal.
            if (!_name.Equals(c._name))
                return false;

            if (!_value.Equals(c._value))
                return false;

            return true;
        }

        public static bool operator ==(ProcessParameter a, ProcessParameter b)
        {
            // The casts to object keep these null checks from calling this operator again.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null || (object)b == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(ProcessParameter a, ProcessParameter b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The catch rethrows unchanged, so a failed write propagates as is, possibly after the
            // name was already written.
            try
            {
                _name.ToBinaryStream(writer);
                _value.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }

        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads must follow the write order of ToBinaryStream, name first, or each field
                // would receive the other's text.
                Brimeto.Types.Globals.UnPack(reader, out _name);
                Brimeto.Types.Globals.UnPack(reader, out _value);
                // Complete is set only after both strings are read.
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // On a failed read the status becomes Failed and the exception is rethrown, and a
                // name read before the failure keeps its new value.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }

        #endregion   // DeviceValueType Specific

    }

}
