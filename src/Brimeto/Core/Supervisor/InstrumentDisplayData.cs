/*
 * Carries supervisor variable 0xFF05, the instrument's display data: a 32-bit serial number, a
 * wide-string model name and a 16-bit model number. Values come either from the constructors and
 * setters or from ParseBinaryStream, which unpacks the three fields from a reader in that fixed
 * order and records whether parsing succeeded. Equality compares the three fields for objects of
 * exactly this type.
 */
using System;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Core.Supervisor
{
    [Variable]
    class InstrumentDisplayData : VariableType
    {
        /// <summary>
        /// 0xFF05 General Supervisor / Instrument Id / Display Data
        /// </summary>
        public const ushort VariableId = 0xFF05;


        TU32 dx;
        TStringW dy;
        TU16 dz;
        /// <summary>
        /// Fills each field with an empty instance so that Equals never dereferences a null field
        /// on a default-built object.
        /// </summary>
        public InstrumentDisplayData()
        {
            dx = new TU32();
            dy = new TStringW();
            dz = new TU16();
        }

        public InstrumentDisplayData(TU32 instrumentSerialNumber, TStringW modelTypeName, TU16 modelTypeNumber)
        {
            this.dx = instrumentSerialNumber;
            this.dy = modelTypeName;
            this.dz = modelTypeNumber;
        }


        public TU32 InstrumentSerialNumber
        {
            get { return this.dx; }
            set { this.dx = value; }
        }
        public TStringW ModelTypeName
        {
            get { return this.dy; }
            set { this.dy = value; }
        }
        public TU16 ModelTypeNumber
        {
            get { return this.dz; }
            set { this.dz = value; }
        }



        public override ushort Variable_Id { get { return VariableId; } }
        public override UInt16 Category { get { return 2; } }
        public override byte Func_InterfaceId { get { return 255; } }


        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            // Fields are compared serial number first, then name, then number. A different runtime
            // type, including a derived one, is left to the base comparison.
            if (obj.GetType() == typeof(InstrumentDisplayData))
            {
                InstrumentDisplayData value = (InstrumentDisplayData)obj;

                if (!this.dx.Equals(value.dx)) { return false; }
                if (!this.dy.Equals(value.dy)) { return false; }
                if (!this.dz.Equals(value.dz)) { return false; }

                return true;
            }

            return base.Equals(obj);
        }
        public static bool operator ==(InstrumentDisplayData a, InstrumentDisplayData b)
        {
            // If both are null, return true.
            if (((object)a == null) && ((object)b == null)) { return true; }


            // If only the left one is null, return false.
            if ((object)a == null) { return false; }


            // Return true if the fields match:
            return a.Equals(b);
        }
        public static bool operator !=(InstrumentDisplayData a, InstrumentDisplayData b)
        {
            return !(a == b);
        }


        /// <summary>
        /// Reads the fields in wire order, so reordering these calls would shift every value read
        /// after the change.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out dx);
                Globals.UnPack(reader, out dy);
                Globals.UnPack(reader, out dz);


                // Complete is set only after all three unpacks return.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // On any exception the status becomes Failed and the exception is rethrown
                // unchanged. Fields unpacked before the failure keep their new values.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
