/*
 * Carries supervisor variable 0xFF04, a custom instrument name held as one wide string, in
 * category 16. ToBinaryStream writes that string through its own serializer and ParseBinaryStream
 * reads it back with Globals.UnPack, so the wire form is exactly the one field. Equality and the
 * operators follow the exact-type, field-by-field pattern.
 */
using System;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Core.Supervisor
{
    [Variable]
    class InstrumentOverrideName : VariableType
    {
        /// <summary>
        /// 0xFF04 General Supervisor / Instrument Info/ Instrument Override Name
        /// </summary>
        public const ushort VariableId = 0xFF04;


        TStringW dw;
        /// <summary>
        /// Starts with an empty string so that Equals and ToBinaryStream have an instance to call.
        /// </summary>
        public InstrumentOverrideName()
        {
            dw = new TStringW();
        }

        public InstrumentOverrideName(TStringW customName)
        {
            this.dw = customName;
        }


        public TStringW CustomName
        {
            get { return this.dw; }
            set { this.dw = value; }
        }



        public override ushort Variable_Id { get { return VariableId; } }
        public override UInt16 Category { get { return 16; } }
        public override byte Func_InterfaceId { get { return 255; } }


        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (obj.GetType() == typeof(InstrumentOverrideName))
            {
                InstrumentOverrideName value = (InstrumentOverrideName)obj;

                // With a single field, equality reduces to comparing the two names.
                if (!this.dw.Equals(value.dw)) { return false; }

                return true;
            }

            return base.Equals(obj);
        }
        public static bool operator ==(InstrumentOverrideName a, InstrumentOverrideName b)
        {
            // If both are null, return true.
            if (((object)a == null) && ((object)b == null)) { return true; }


            // If only the left one is null, return false.
            if ((object)a == null) { return false; }


            // Return true if the fields match:
            return a.Equals(b);
        }
        public static bool operator !=(InstrumentOverrideName a, InstrumentOverrideName b)
        {
            return !(a == b);
        }


        /// <summary>
        /// Serializes the name alone; the catch only rethrows, so any writer error reaches the
        /// caller unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.dw.ToBinaryStream(writer);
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
                // Replaces the stored name with the one read from the reader's current position.
                Globals.UnPack(reader, out dw);

                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // A failed read marks Parsed as Failed before the exception is rethrown to the
                // caller.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
