/*
 * Wraps a list of TU32 values as variable 518 in category 32 for stream round trips and equality
 * checks. The TArray field is exposed as a TU32[] through TArray's conversions. The array's own
 * ToBinaryStream writes it, and Globals.UnPack reads it back, assigning a new value to the field
 * through its out parameter. Parsed records whether that read completed.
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
	internal class Var_Test100 : VariableType
	{

        #region Constructors
        public Var_Test100()
        {
            // An empty array rather than null lets Equals and ToBinaryStream run on a default
            // instance.
            value = new TArray<TU32>();
        }
        public Var_Test100( TArray<TU32> value )
        {
            this.value = value;
        }
        #endregion

		#region public data types ...

        TArray<TU32> value;
        public TU32[] Value
        {
            get { return (TU32[]) value; }
            // The setter converts the incoming array with TArray's cast and stores the result in
            // the field.
            set { this.value = (TArray<TU32>)value; }
        }

		#endregion

		#region VariableType members ...

		public override ushort Variable_Id
		{
			get { return VariableId; }
		}

		public const ushort VariableId = 518;

		public override ushort Category
		{
			get { return 32; }     // From XNP spec : Category.
		}

		public override byte Func_InterfaceId
		{
			get { return 2; }    // From Var_VersionInfo.  It originates from XNP spec: Function.
		}

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() == typeof(Var_Test100))
			{
				Var_Test100 cmp = (Var_Test100)obj;
				// The whole list is compared through TArray's Equals in one call.
				if (!value.Equals(cmp.value))
					return false;
				return true;
			}
			else
				return base.Equals(obj);
		}

		public static bool operator ==(Var_Test100 a, Var_Test100 b)
		{
			if ((object)a == null || (object)b == null) if(((object)a == null) && ((object)b == null)) return true; else return false;

			return a.Equals(b);
		}

		public static bool operator !=(Var_Test100 a, Var_Test100 b)
		{
			return !(a == b);
		}
		#endregion

		#region ToBinaryStream and ParseBinaryStream ...

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				value.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out value);
				// This is set only after the unpack returns. On an exception the catch marks
				// Failed and rethrows, so the caller still sees the error.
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
