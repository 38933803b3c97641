/*
 * Bundles thirteen typed fields, from a TU8 through a TArray<TU32>, as variable 513 in category 32
 * so that one stream round trip covers each of these types. ToBinaryStream writes the fields in a
 * fixed order, and ParseBinaryStream reads them with Globals.UnPack in that same order, so the two
 * lists must change together. Equals walks the fields in that sequence and stops at the first
 * difference. Parsed records whether the whole read finished.
 */
using System;
using System.IO;

using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Exceptions;
   
namespace Brimeto.Core.DeviceCommon
{
    [VariableAttribute()]
	internal class Var_TestBaseTypes : VariableType
	{

        #region Constructors
        public Var_TestBaseTypes()
        {
            // Every field gets a fresh default, so Equals and ToBinaryStream can call into each
            // one on a new instance without a null.
            u8 = new TU8();
            u16 = new TU16();
            u32 = new TU32();
            s8 = new TS8();
            s16 = new TS16();
            s32 = new TS32();
            d32 = new TD32();
            d64 = new TD64();
            blob = new TBlob();
            trueOrFalse = new TBool();
            stringA = new TStringA();
            syncTime = new TSyncTime();
            array = new TArray<TU32>();
        }
        /// <summary>
        /// Parameters come in the same order the fields are written to the stream. Each argument is
        /// stored as given with no check, so a null passed here stays null.
        /// </summary>
        public Var_TestBaseTypes(TU8 u8, TU16 u16, TU32 u32, TS8 s8, TS16 s16, TS32 s32,
                                 TD32 d32, TD64 d64,
                                 TBlob blob,
                                 TBool trueOrFalse,
                                 TStringA stringA, TSyncTime syncTime, TArray<TU32> array  )
        {
            this.u8 = u8;
            this.u16 = u16;
            this.u32 = u32;
            this.s8 = s8;
            this.s16 = s16;
            this.s32 = s32;
            this.d32 = d32;
            this.d64 = d64;
            this.blob = blob;
            this.trueOrFalse = trueOrFalse;
            this.stringA = stringA; 
            this.syncTime = syncTime;
            this.array = array;
        }
        #endregion

		#region public data types ...

        TU8 u8;
        public TU8 U8
        {
           get { return u8; }
           set { u8 = value; }
        }

        TU16 u16;
        public TU16 U16
        {
           get { return u16; }
           set { u16 = value; }
        }

        TU32 u32;
        public TU32 U32
        {
           get { return u32; }
           set { u32 = value; }
        }


        TS8 s8;
        public TS8 S8
        {
           get { return s8; }
           set { s8 = value; }
        }

        TS16 s16;
        public TS16 S16
        {
           get { return s16; }
           set { s16 = value; }
        }

        TS32 s32;
        public TS32 S32
        {
           get { return s32; }
           set { s32 = value; }
        }

        TD32 d32;
        public TD32 D32
        {
           get { return d32; }
           set { d32 = value; }
        }

        TD64 d64;
        public TD64 D64
        {
           get { return d64; }
           set { d64 = value; }
        }


        TBlob blob;
        public TBlob Blob
        {
           get { return blob; }
           set { blob = value; }
        }

        TBool trueOrFalse;
        public TBool TrueOrFalse
        {
           get { return trueOrFalse; }
           set { trueOrFalse = value; }
        }

        TStringA stringA;
        public TStringA StringA
        {
           get { return stringA; }
           set { stringA = value; }
        }

        TSyncTime syncTime;
        public TSyncTime SyncTime
        {
           get { return syncTime; }
           set { syncTime = value; }
        }

        TArray<TU32> array;
        /// <summary>
        /// Stored as TArray&lt;TU32&gt; but exposed as TU32[]; both getter and setter go through
        /// the TArray conversions.
        /// </summary>
        public TU32[] Array
        {
           get { return (TU32[]) array; }
           set { array = (TArray<TU32>)value; }
        }

		#endregion

		#region VariableType members ...

		public override ushort Variable_Id
		{
			get { return VariableId; }
		}

		/// <summary>
		/// Each variable has its own id: 513 here, and 515, 517 and 518 in the sibling classes.
		/// </summary>
		public const ushort VariableId = 513;

		public override ushort Category
		{
			get { return 32; }     // From XNP spec : Category.
		}

		public override byte Func_InterfaceId
		{
			get { return 2; }    // From Var_VersionInfo.  It originates from XNP spec: Function.
		}

		/// <summary>
		/// A constant hash keeps equal instances on one hash code, and it also puts every instance
		/// in the same bucket of a hashed collection.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// GetType equality means a subclass instance is not compared field by field but is
			// handed to base.Equals.
			if (obj.GetType() == typeof(Var_TestBaseTypes))
			{
				Var_TestBaseTypes cmp = (Var_TestBaseTypes)obj;
				// Checks run in stream order and return false at the first mismatch. Each call is
				// made on this instance's field, so every field here must be non-null.
				if (!u8.Equals(cmp.u8))
					return false;
				if (!u16.Equals(cmp.u16))
					return false;
				if (!u32.Equals(cmp.u32))
					return false;
				if (!s8.Equals(cmp.s8))
					return false;
				if (!s16.Equals(cmp.s16))
					return false;
				if (!s32.Equals(cmp.s32))
					return false;
				if (!d32.Equals(cmp.d32))
					return false;
				if (!d64.Equals(cmp.d64))
					return false;
                if (!blob.Equals(cmp.blob))
                    return false;
				if (!trueOrFalse.Equals(cmp.trueOrFalse))
					return false;
                if (!stringA.Equals(cmp.stringA))
                    return false;
                if (!syncTime.Equals(cmp.syncTime))
                    return false;
				if (!array.Equals(cmp.array))
					return false;
				return true;
			}
			else
				return base.Equals(obj);
		}

		public static bool operator ==(Var_TestBaseTypes a, Var_TestBaseTypes b)
		{
			// Casting to object avoids recursing into this operator. Both null compare equal, and
			// exactly one null compares unequal.
			if ((object)a == null || (object)b == null) if(((object)a == null) && ((object)b == null)) return true; else return false;

			return a.Equals(b);
		}

		public static bool operator !=(Var_TestBaseTypes a, Var_TestBaseTypes b)
		{
			return !(a == b);
		}
		#endregion

		#region ToBinaryStream and ParseBinaryStream ...

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Fields are appended one after another in this order, from u8 first to array
				// last, and ParseBinaryStream relies on the same sequence to find each one.
				u8.ToBinaryStream(writer);
				u16.ToBinaryStream(writer);
				u32.ToBinaryStream(writer);
				s8.ToBinaryStream(writer);
				s16.ToBinaryStream(writer);
				s32.ToBinaryStream(writer);
				d32.ToBinaryStream(writer);
				d64.ToBinaryStream(writer);
                // blob, stringA and syncTime sit at fixed positions in the sequence as well, so
                // moving any line here means moving its UnPack line below.
                blob.ToBinaryStream(writer);
				trueOrFalse.ToBinaryStream(writer);
                stringA.ToBinaryStream(writer);
                syncTime.ToBinaryStream(writer);
				array.ToBinaryStream(writer);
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
				// Reads happen in the exact order ToBinaryStream wrote them; reordering either
				// method makes later fields decode from the wrong bytes.
				Globals.UnPack(reader, out u8);
				Globals.UnPack(reader, out u16);
				Globals.UnPack(reader, out u32);
				Globals.UnPack(reader, out s8);
				Globals.UnPack(reader, out s16);
				Globals.UnPack(reader, out s32);
				Globals.UnPack(reader, out d32);
				Globals.UnPack(reader, out d64);
                Globals.UnPack(reader, out blob);
				Globals.UnPack(reader, out trueOrFalse);
                Globals.UnPack(reader, out stringA);
                Globals.UnPack(reader, out syncTime);
				Globals.UnPack(reader, out array);
				// This line is reached only when all thirteen reads succeed. If a read throws, the
				// fields unpacked before it already hold their new values while Parsed becomes
				// Failed.
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
