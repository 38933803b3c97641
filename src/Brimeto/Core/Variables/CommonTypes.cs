/*
 * Defines two device variable records, TestVar3 and TestVar4, which share category 32 and
 * interface 25 and differ by variable id (6403 and 6404). TestVar3 carries one value of each
 * primitive wire type plus a TSyncTime and writes them in a fixed order. TestVar4 wraps a TArray
 * of TU32 values and can both write and parse itself. In both classes, equality is field by field
 * through each field's own Equals, and the == and != operators route through that Equals.
 */
using System;
using System.IO;
using Globals = Brimeto.Types.Globals;

namespace Brimeto.Core.Variables
{
    /// <summary>
    /// Holds twelve independent values, one per field type. ToBinaryStream emits them in
    /// declaration order, so the wire layout depends on that order.
    /// </summary>
    [Brimeto.Types.Variable()]
    class TestVar3 : Brimeto.Types.Devices.VariableType
    {
        private Brimeto.Types.TU8 valU8_;

        private Brimeto.Types.TU16 valU16_;

        private Brimeto.Types.TU32 valU32_;

        private Brimeto.Types.TS8 valS8_;

        private Brimeto.Types.TS16 valS16_;

        private Brimeto.Types.TS32 valS32_;

        private Brimeto.Types.TD32 valD32_;

        private Brimeto.Types.TD64 valD64_;

        private Brimeto.Types.TBlob valBlob_;

        private Brimeto.Types.TBool valBool_;

        private Brimeto.Types.TStringA valString_;

        private Brimeto.Core.CommonTypes.TSyncTime valSyncTime_;

        /// <summary>
        /// VariableId and the Variable_Id override each spell out 6403 as their own literal, so a
        /// change to one must be made to the other.
        /// </summary>
        public const ushort VariableId = ((ushort)(6403));

        public TestVar3()
        {
            // The default constructor gives most fields fixed starting values: 8, 16 and 32 for
            // the unsigned fields, 6 and 2 for the 16- and 32-bit signed fields, 3232 and 6464 for
            // the floating fields, true for the flag and "NaN" for the string. The 8-bit signed
            // field, the blob and the sync time use their types' own parameterless constructors.
            valU8_ = new Brimeto.Types.TU8(((byte)(8)));
            valU16_ = new Brimeto.Types.TU16(((ushort)(16)));
            valU32_ = new Brimeto.Types.TU32(((uint)(32)));
            valS8_ = new Brimeto.Types.TS8();
            valS16_ = new Brimeto.Types.TS16(((short)(6)));
            valS32_ = new Brimeto.Types.TS32(2);
            valD32_ = new Brimeto.Types.TD32(3232F);
            valD64_ = new Brimeto.Types.TD64(6464D);
            valBlob_ = new Brimeto.Types.TBlob();
            valBool_ = new Brimeto.Types.TBool(true);
            valString_ = new Brimeto.Types.TStringA("NaN");
            valSyncTime_ = new Brimeto.Core.CommonTypes.TSyncTime();
        }

        /// <summary>
        /// Each argument is stored as given, with no null check. A null field makes Equals or
        /// ToBinaryStream throw when that field's method is called.
        /// </summary>
        public TestVar3(Brimeto.Types.TU8 valU8, Brimeto.Types.TU16 valU16, Brimeto.Types.TU32 valU32, Brimeto.Types.TS8 valS8, Brimeto.Types.TS16 valS16, Brimeto.Types.TS32 valS32, Brimeto.Types.TD32 valD32, Brimeto.Types.TD64 valD64, Brimeto.Types.TBlob valBlob, Brimeto.Types.TBool valBool, Brimeto.Types.TStringA valString, Brimeto.Core.CommonTypes.TSyncTime valSyncTime)
        {
            valU8_ = valU8;
            valU16_ = valU16;
            valU32_ = valU32;
            valS8_ = valS8;
            valS16_ = valS16;
            valS32_ = valS32;
            valD32_ = valD32;
            valD64_ = valD64;
            valBlob_ = valBlob;
            valBool_ = valBool;
            valString_ = valString;
            valSyncTime_ = valSyncTime;
        }

        public Brimeto.Types.TU8 ValU8
        {
            get
            {
                return valU8_;
            }
            set
            {
                valU8_ = value;
            }
        }

        public Brimeto.Types.TU16 ValU16
        {
            get
            {
                return valU16_;
            }
            set
            {
                valU16_ = value;
            }
        }

        public Brimeto.Types.TU32 ValU32
        {
            get
            {
                return valU32_;
            }
            set
            {
                valU32_ = value;
            }
        }

        public Brimeto.Types.TS8 ValS8
        {
            get
            {
                return valS8_;
            }
            set
            {
                valS8_ = value;
            }
        }

        public Brimeto.Types.TS16 ValS16
        {
            get
            {
                return valS16_;
            }
            set
            {
                valS16_ = value;
            }
        }

        public Brimeto.Types.TS32 ValS32
        {
            get
            {
                return valS32_;
            }
            set
            {
                valS32_ = value;
            }
        }

        public Brimeto.Types.TD32 ValD32
        {
            get
            {
                return valD32_;
            }
            set
            {
                valD32_ = value;
            }
        }

        public Brimeto.Types.TD64 ValD64
        {
            get
            {
                return valD64_;
            }
            set
            {
                valD64_ = value;
            }
        }

        public Brimeto.Types.TBlob ValBlob
        {
            get
            {
                return valBlob_;
            }
            set
            {
                valBlob_ = value;
            }
        }

        public Brimeto.Types.TBool ValBool
        {
            get
            {
                return valBool_;
            }
            set
            {
                valBool_ = value;
            }
        }

        public Brimeto.Types.TStringA ValString
        {
            get
            {
                return valString_;
            }
            set
            {
                valString_ = value;
            }
        }

        public Brimeto.Core.CommonTypes.TSyncTime ValSyncTime
        {
            get
            {
                return valSyncTime_;
            }
            set
            {
                valSyncTime_ = value;
            }
        }

        public override ushort Variable_Id
        {
            get
            {
                return ((ushort)(6403));
            }
        }

        /// <summary>
        /// Category 32 and interface 25 are the same as TestVar4's, so the two records differ only
        /// by variable id.
        /// </summary>
        public override ushort Category
        {
            get
            {
                return ((ushort)(32));
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return ((byte)(25));
            }
        }

        /// <summary>
        /// Every instance hashes to 0. Two instances that Equals treats as equal therefore always
        /// share a hash code, whatever their field values, but all instances fall into one hash
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// A null argument returns false. An object whose runtime type is not exactly TestVar3,
        /// including a subclass, is passed to base.Equals. Otherwise the twelve fields are compared
        /// in declaration order, and the first mismatch returns false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((obj.GetType() != typeof(TestVar3)))
            {
                return base.Equals(obj);
            }
            TestVar3 objInst = ((TestVar3)(obj));
            if ((this.valU8_.Equals(objInst.valU8_) == false))
            {
                return false;
            }
            if ((this.valU16_.Equals(objInst.valU16_) == false))
            {
                return false;
            }
            if ((this.valU32_.Equals(objInst.valU32_) == false))
            {
                return false;
            }
            if ((this.valS8_.Equals(objInst.valS8_) == false))
            {
                return false;
            }
            if ((this.valS16_.Equals(objInst.valS16_) == false))
            {
                return false;
            }
            if ((this.valS32_.Equals(objInst.valS32_) == false))
            {
                return false;
            }
            if ((this.valD32_.Equals(objInst.valD32_) == false))
            {
                return false;
            }
            if ((this.valD64_.Equals(objInst.valD64_) == false))
            {
                return false;
            }
            if ((this.valBlob_.Equals(objInst.valBlob_) == false))
            {
                return false;
            }
            if ((this.valBool_.Equals(objInst.valBool_) == false))
            {
                return false;
            }
            if ((this.valString_.Equals(objInst.valString_) == false))
            {
                return false;
            }
            if ((this.valSyncTime_.Equals(objInst.valSyncTime_) == false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The casts to object keep the null tests from calling this operator again. A non-null
        /// left side defers to Equals, so a non-null a with a null b gives false. Two nulls give
        /// true, and a null a with a non-null b gives false.
        /// </summary>
        public static bool operator ==(TestVar3 a, TestVar3 b)
        {
            if (((object)(a) != null))
            {
                return a.Equals(b);
            }
            else if (((object)(b) == null))
            {
                return true;
            }
            return false;
        }

        public static bool operator !=(TestVar3 a, TestVar3 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Each field writes itself in turn to the same writer. If one throws, the catch rethrows
        /// it unchanged, and any fields already written stay in the writer.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                valU8_.ToBinaryStream(writer);
                valU16_.ToBinaryStream(writer);
                valU32_.ToBinaryStream(writer);
                valS8_.ToBinaryStream(writer);
                valS16_.ToBinaryStream(writer);
                valS32_.ToBinaryStream(writer);
                valD32_.ToBinaryStream(writer);
                valD64_.ToBinaryStream(writer);
                valBlob_.ToBinaryStream(writer);
                valBool_.ToBinaryStream(writer);
                valString_.ToBinaryStream(writer);
                valSyncTime_.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Wraps one array of TU32 values under variable id 6404. Unlike TestVar3, it also overrides
    /// ParseBinaryStream.
    /// </summary>
    [Brimeto.Types.Variable()]
    class TestVar4 : Brimeto.Types.Devices.VariableType
    {
        private Brimeto.Types.TArray<Brimeto.Types.TU32> value_;

        public const ushort VariableId = ((ushort)(6404));

        public TestVar4()
        {
            value_ = new Brimeto.Types.TArray<Brimeto.Types.TU32>();
        }

        public TestVar4(Brimeto.Types.TArray<Brimeto.Types.TU32> value)
        {
            value_ = value;
        }

        /// <summary>
        /// The getter and setter convert between TArray&lt;TU32&gt; and a plain TU32[] using the
        /// casts that TArray defines. Whether a copy is made depends on those casts.
        /// </summary>
        public Brimeto.Types.TU32[] Value
        {
            get
            {
                return ((Brimeto.Types.TU32[])(value_));
            }
            set
            {
                value_ = ((Brimeto.Types.TArray<Brimeto.Types.TU32>)(value));
            }
        }

        public override ushort Variable_Id
        {
            get
            {
                return ((ushort)(6404));
            }
        }

        public override ushort Category
        {
            get
            {
                return ((ushort)(32));
            }
        }

        public override byte Func_InterfaceId
        {
            get
            {
                return ((byte)(25));
            }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// The null and exact-type checks follow TestVar3.Equals. The array comparison itself is
        /// left to TArray's Equals.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((obj.GetType() != typeof(TestVar4)))
            {
                return base.Equals(obj);
            }
            TestVar4 objInst = ((TestVar4)(obj));
            if ((this.value_.Equals(objInst.value_) == false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The null handling matches TestVar3's operator: two nulls are equal, and exactly one null
        /// is unequal.
        /// </summary>
        public static bool operator ==(TestVar4 a, TestVar4 b)
        {
            if (((object)(a) != null))
            {
                return a.Equals(b);
            }
            else if (((object)(b) == null))
            {
                return true;
            }
            return false;
        }

        public static bool operator !=(TestVar4 a, TestVar4 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The array serializes itself. Its format, including any length prefix, comes from
        /// TArray.ToBinaryStream and is what ParseBinaryStream expects to read back.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                value_.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// UnPack reads one TArray&lt;TU32&gt; from the reader and replaces value_ through its out
        /// parameter. Parsed becomes Complete only after UnPack returns.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<Brimeto.Types.TArray<Brimeto.Types.TU32>>(reader, out value_);
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Parsed is set to Failed before the exception is rethrown, so after any read
                // error the object records that parsing did not finish.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
