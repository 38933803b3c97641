/*
 * Pairs with GetMotorOffsetRequest, sharing its Code 9, Label and Descriptor 10. It serializes a
 * single Int32Value field exposed as MotorOffset. Read marks Kind Loaded after the value is read,
 * or Faulted if reading throws.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Mapping()]
	internal class GetMotorOffsetResponse : ReadableValue<GetMotorOffsetResponse>
	{
		private Int32Value m_Offset;
		public const byte Code = 9;

		public GetMotorOffsetResponse()
		{
			this.m_Offset =  new Int32Value();
		}

		public GetMotorOffsetResponse(Int32Value offset)
		{
			this.m_Offset = offset;
		}

		/// <summary>
		/// Exposed as MotorOffset although the field is m_Offset; both names refer to the same
		/// Int32Value.
		/// </summary>
		public Int32Value MotorOffset
		{
			get
			{
				return this.m_Offset;
			}
			set
			{
				this.m_Offset = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public override byte Port
		{
			get
			{
				return Code;
			}
		}

		public override string Label
		{
			get
			{
				return "GetMotorOffset";
			}
		}

		public override byte Level
		{
			get
			{
				return 22;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return ((UInt16Value)10);
			}
		}

		/// <summary>
		/// The catch only rethrows, so a write failure reaches the caller unchanged and Kind is
		/// left as it was.
		/// </summary>
		public override void Write(BinaryWriter w)
		{
			try
			{
				this.m_Offset.Write(w);
			}
			catch (Exception )
			{
				throw;
			}
		}

		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				TypeCodes.ReadInstance<Int32Value>(r, out this.m_Offset);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception )
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
